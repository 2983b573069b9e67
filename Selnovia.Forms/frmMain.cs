/*
 * Runs the main MDI shell window of the application. Load sets shared globals, shows a modal
 * login, and after a successful login builds the left menu tree from the user's function rights
 * and starts the connection-icon timer. Toolbar buttons and menu nodes check a right, create a
 * child form and open it through Common_Fun.OpenFormNone with Global.frmMain as the parent. Each
 * activated MDI child gets one tab keyed by its window handle string, and the tab events use that
 * key to bring forms forward and close them. An embedded WebBrowser shows a message log built from
 * an HTML template, where message_addrow appends striped rows with copy, detail and delete
 * buttons. Some packing forms pass through CheckXmlReg, which disables parts of the form when a
 * usage limit is reached and the stored serial does not match the machine.
 */
namespace Selnovia.Forms
{
    using Selnovia.BLL;
    using Selnovia.Common;
    using static Selnovia.Common.CommonValue;
    using Selnovia.Forms.cmn_fun;
    using Selnovia.Forms.cmn_forms;
    using Selnovia.Forms.mg_basic;
    using Selnovia.Forms.mg_order;
    using Selnovia.Forms.mg_packing;
    using Selnovia.Forms.mg_stock;
    using Selnovia.Forms.mg_system.dataTransfer;
    using Selnovia.Forms.mg_system.funRight;
    using Selnovia.Forms.mg_system.user;
    using Selnovia.Forms.report_center;
    using Selnovia.Forms.Properties;
    using Selnovia.Model.common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The form is an MDI container (IsMdiContainer is set in InitializeComponent). Load stores
    /// this instance in Global.frmMain, which every open handler then passes as the parent to
    /// OpenFormNone.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Owns the tooltip, the tab context menu, the image list and the timer, and is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip tool_Tip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStrip_currentuser;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton ts_orderList;
        private System.Windows.Forms.ToolStripButton ts_productPacking;
        private System.Windows.Forms.ToolStripLabel ts_logo;
        private System.Windows.Forms.ToolStripButton ts_exit;
        /// <summary>
        /// Assigned to the tab strip. Its three items close the selected tab's form, every other
        /// child form, or all child forms.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ts_closeActiveWindow;
        private System.Windows.Forms.ToolStripMenuItem ts_closeAllWindow;
        private System.Windows.Forms.ToolStripMenuItem ts_closeAllWindowNotContainerThis;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel_tabPage;
        /// <summary>
        /// Holds one page per open MDI child. Each page's Name is the child's Handle as a string,
        /// and every tab-to-form lookup in this class uses that key.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtlToMDIChild;
        private System.Windows.Forms.ToolStripDropDownButton ts_View;
        private System.Windows.Forms.ToolStripMenuItem ts_treeViewBar;
        private System.Windows.Forms.ToolStripMenuItem ts_statusBar;
        private System.Windows.Forms.Panel panel_msgbox;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripMenuItem ts_MsgBox;
        private System.Windows.Forms.Panel panel_leftmenu;
        /// <summary>
        /// Shows the message log page. message_addrow and message_updateRow write into its document
        /// once loading has finished.
        /// </summary>
        public System.Windows.Forms.WebBrowser webB_msgbox;
        private System.Windows.Forms.ToolStripButton ts_search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Stays disabled until a login succeeds in Load. From then on it ticks every 3000 ms to
        /// swap the connection icon in the status bar.
        /// </summary>
        private System.Windows.Forms.Timer time_CurrentTime;
        /// <summary>
        /// Filled by load_LeftMenu. A click on a node is dispatched by the node's Name in
        /// tv_leftMenu_NodeMouseClick.
        /// </summary>
        private System.Windows.Forms.TreeView tv_leftMenu;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton ts_serverLink;
        private System.Windows.Forms.ToolStripButton ts_dataTrans;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ts_importDetail;
        private System.Windows.Forms.ToolStripButton ts_exportDetail;
        private System.Windows.Forms.ToolStripButton ts_importData;
        private System.Windows.Forms.ToolStripStatusLabel toolStrip_serverName;
        private System.Windows.Forms.ToolStripDropDownButton ts_report;
        private System.Windows.Forms.ToolStripMenuItem ts_rpt_importDetail;
        private System.Windows.Forms.ToolStripMenuItem ts_rpt_exportDetail;
        private System.Windows.Forms.ToolStripMenuItem ts_rpt_stock;
        private System.Windows.Forms.ToolStripButton ts_updatePw;
        private System.Windows.Forms.ToolStripLabel ts_jt1;
        private System.Windows.Forms.ToolStripLabel ts_jt2;
        private System.Windows.Forms.ToolStripButton ts_reg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStrip_contact;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton ts_productCheck;
        private System.Windows.Forms.ToolStripButton toolStripB_aboutUs;

        /// <summary>
        /// The limit count and limit date are read by CheckXmlReg and shown by
        /// toolStripStatusLabel_Click.
        /// </summary>
        public int int_limitedCount = 35;
        /// <summary>
        /// CheckXmlReg reads this value with DateTime.Parse, so it must stay in a form that Parse
        /// accepts, or that check throws.
        /// </summary>
        public string str_limitedDate = "2017-08-15";
        /// <summary>
        /// Holds the handle-string key of the tab that was deselected most recently, and stays
        /// empty until a tab has been deselected.
        /// </summary>
        private string str_previous_key = "";
        /// <summary>
        /// Built from StartupPath, so the $cssPath$ placeholder in the template receives an
        /// absolute path. The page is loaded from a temp folder, so a relative path would not find
        /// the stylesheet.
        /// </summary>
        private string Str_cssFullPath = (Application.StartupPath + @"\doc\css\css.css");
        /// <summary>
        /// File.ReadAllText throws when this file is missing. The constructor calls
        /// webBrowser_contentLoad, so in that case the form cannot be created.
        /// </summary>
        private string Str_templateFileFullPath = (Application.StartupPath + @"\doc\msgbox.html");
        /// <summary>
        /// Each $name$ placeholder is replaced in GetElementContent. The name attributes msg_row,
        /// btn_* and msg_content are looked up elsewhere and must not be renamed.
        /// </summary>
        private string Str_templeteRow_html = "\r\n                         <div name='msg_row' class='$rowCss$'>\r\n                            <table width='100%' cellpadding='0' cellspacing='0'>\r\n                             <tr>\r\n                                <td width='20px' align='right'><img src='$img_time$'/></td>\r\n                                <td width='130px' align='center'><div name='create_time'>$create_time$</div></td>\r\n                                <td width='20px' align='right'><div name='btn_showDetail'class='c_detail' title='详细...'><img src='$img_detail$'/></div></td>\r\n                                <td width='20px' align='center'><div  name='btn_copyData' class='c_copy' title='复制'><img src='$img_copy$'/></div></td>\r\n                                <td width='30px' align='center'><div name='btn_deleleRow'class='c_delete' title='删除'><img src='$img_delete$'/></div></td>\r\n                                <td align='left'><div name='msg_content' class='c_warning'>$msg_content$</div></td>\r\n                             </tr>\r\n                           </table>\r\n                         </div>";

        /// <summary>
        /// Builds the controls and starts loading the message page. Login, the menu and the right
        /// checks wait until Load.
        /// </summary>
        public frmMain()
        {
            // Must run first, because webBrowser_contentLoad uses webB_msgbox and the next step
            // uses tv_leftMenu.
            this.InitializeComponent();
            // Loading starts in the constructor so the message page has time to load before the
            // first message_addrow call.
            this.webBrowser_contentLoad();
            // Fill overrides the fixed size set by the designer.
            this.tv_leftMenu.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Follows the designer dispose pattern: only a disposing call releases the components
        /// container, and base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes the form behind the selected tab, which is found by the tab's key and not through
        /// ActiveMdiChild.
        /// </summary>
        private void CloseActiveChildWindow()
        {
            // With no tab open, nothing happens.
            if (this.tabCtlToMDIChild.SelectedTab != null)
            {
                Form form;
                string item = this.tabCtlToMDIChild.SelectedTab.Name.ToString();
                // The tab is removed before the form closes. The Closed handler added in
                // frmMain_MdiChildActivate then finds no tab to remove.
                this.tabCtlToMDIChild.TabPages.RemoveByKey(item);
                // When no form matches the key, only the tab is removed.
                if ((form = Common_Fun.FindForm(item, this)) != null)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Asks every MDI child to close, then empties the tab strip.
        /// </summary>
        private void CloseAllChildrenWindow()
        {
            // MdiChildren returns a snapshot array, so closing forms inside the loop does not
            // disturb the iteration.
            Form[] mdiChildren = base.MdiChildren;
            for (int i = 0; i < mdiChildren.Length; i++)
            {
                mdiChildren[i].Close();
            }
            // Clearing at the end leaves no tab behind, even one whose Closed handler has already
            // run.
            this.tabCtlToMDIChild.TabPages.Clear();
        }

        /// <summary>
        /// Keeps the child whose handle string equals the selected tab's Name, and closes every
        /// other child along with its tab.
        /// </summary>
        private void CloseAllChildrenWindowNotContainerThis()
        {
            if (this.tabCtlToMDIChild.SelectedTab != null)
            {
                string selectedKey = this.tabCtlToMDIChild.SelectedTab.Name.ToString();
                Form[] mdiChildren = base.MdiChildren;
                for (int i = 0; i < mdiChildren.Length; i++)
                {
                    Form form = mdiChildren[i];
                    // The key is read before Close, so the tab can still be removed by it
                    // afterwards.
                    string str2 = form.Handle.ToString();
                    // Children are matched to the selected tab by handle string, the same key
                    // frmMain_MdiChildActivate uses.
                    if (form.Handle.ToString() != selectedKey)
                    {
                        form.Close();
                        // RemoveByKey does nothing when the key is already gone, for example after
                        // the Closed handler added in frmMain_MdiChildActivate has removed the
                        // tab.
                        this.tabCtlToMDIChild.TabPages.RemoveByKey(str2);
                    }
                }
            }
        }

        /// <summary>
        /// Called on a newly created form before it is opened, so any disabling is already in place
        /// when the form appears. A null form skips the check.
        /// </summary>
        private void CheckXmlReg(Form objFrm)
        {
            // Nothing here runs when CommonEnum.isCheckRegClient is set.
            if (!CommonEnum.isCheckRegClient)
            {
                DateTime now = DateTime.Now;
                DateTime time = DateTime.Parse(this.str_limitedDate);
                // span is positive once now is later than the limit date at midnight. One hour
                // past that gives TotalDays of about 0.04, which is greater than 0, so the limit
                // applies.
                TimeSpan span = now.Subtract(time);
                if (objFrm != null)
                {
                    IList<m_condition> conditionlist = new List<m_condition>();
                    conditionlist.Add(new m_condition("1", "1"));
                    // The registration is checked only once the order count (every row, under the
                    // "1"="1" condition) reaches int_limitedCount, or once the current time has
                    // passed str_limitedDate. Before either happens, nothing is restricted.
                    if ((new bll_purchase_order_head().GetCount(conditionlist) >= this.int_limitedCount) || (span.TotalDays > 0.0))
                    {
                        // The stored serial is fetched by XMLFun.GetXmlValue with the keys SN and
                        // value, and CheckReg compares it with GetPCInfo for this machine.
                        string xmlValue = Selnovia.Common.XMLFun.GetXmlValue("SN", "value");
                        if (!SelnoviaKey.SelnoviaKey.CheckReg(SelnoviaKey.SelnoviaKey.GetPCInfo(), xmlValue))
                        {
                            // A failed check does not stop the form from opening. It only disables
                            // the form's panel_right and toolStrip, which are searched recursively
                            // by name, and logs a message.
                            Control[] controlArray = objFrm.Controls.Find("panel_right", true);
                            // A form with no control named panel_right returns an empty array and
                            // is left alone. The same holds for toolStrip below.
                            if (controlArray.Length > 0)
                            {
                                controlArray[0].Enabled = false;
                            }
                            controlArray = objFrm.Controls.Find("toolStrip", true);
                            if (controlArray.Length > 0)
                            {
                                controlArray[0].Enabled = false;
                            }
                            Common_Fun.addMsg("系统出错", 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the user and server labels from Global. A label whose global is null keeps its
        /// previous text.
        /// </summary>
        public void frmMainStatusStrip_Update()
        {
            if (Global.userName != null)
            {
                // Called from Load after login. The method is public, so other forms can call it
                // again after the login or connection changes.
                this.toolStrip_currentuser.Text = " 当前用户: " + Global.userName;
            }
            if (Global.SqlConnect != null)
            {
                // In the isCheckRegClient case only the database name is shown. Otherwise the
                // label shows server\database.
                this.toolStrip_serverName.Text = " 连接服务器: " + (CommonEnum.isCheckRegClient ? Global.SqlConnect.databaseName : (Global.SqlConnect.serverName + @"\" + Global.SqlConnect.databaseName));
            }
        }

        /// <summary>
        /// Runs only after FormClosing has let the close go ahead. Each child that closes here runs
        /// its own Closed handler, which removes its tab.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Form form in base.MdiChildren)
            {
                form.Close();
            }
            // A relogin close neither asks for confirmation nor ends the application, so the
            // message loop keeps running.
            if (!this.relogin)
            {
                // Application.Exit closes the application's remaining forms and ends the message
                // loop.
                Application.Exit();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.relogin)
            {
                // Any answer other than Yes cancels the close, so the exit button's Close() can
                // also be called off here.
                e.Cancel = MessageBox.Show("确定退出系统?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                if (CommonEnum.isCheckRegClient)
                {
                    // In the isCheckRegClient mode these three toolbar items are hidden before the
                    // login dialog opens.
                    this.ts_updatePw.Visible = false;
                    this.ts_View.Visible = false;
                    this.ts_reg.Visible = false;
                }
                Global.ApplicationPath = Application.StartupPath;
                Global.frmMain = this;
                Global.ProductPicPath = Application.StartupPath + @"\pic\";
                // Overwrites the contact label with a fixed value. In the Mono case,
                // message_addrow and message_updateRow later write messages into the same label.
                this.toolStrip_contact.Text = "QQ: 10000001, 10000002";
                // The login dialog is modal. The globals above are set before it opens, and
                // IsLogin is read only after it closes.
                new frmlogin { Owner = this }.ShowDialog();
                // The menu tree, status text and blinking timer are set up only after a successful
                // login. The right checks below run either way, and any exception is logged to the
                // message panel.
                if (this.IsLogin)
                {
                    this.load_LeftMenu();
                    // These lines copy the panel's Visible state into the menu item's Visible, not
                    // into its Checked state. The checkmark keeps the value set by the designer.
                    this.ts_treeViewBar.Visible = this.panel_leftmenu.Visible;
                    this.splitter1.Visible = this.panel_leftmenu.Visible;
                    this.frmMainStatusStrip_Update();
                    // Sets the starting icon before the timer begins to alternate it.
                    this.toolStrip_serverName.Image = Resources.link_rl;
                    this.time_CurrentTime.Enabled = true;
                }
                //订单列表
                this.ts_orderList.Enabled = CommonFun.CheckFunRight("OrderInfor");

                #region 装箱作业
                // CheckFunRight returns a bool that only sets Enabled. ts_orderList,
                // ts_exportDetail and ts_search keep Visible false from the designer, so these
                // lines do not show them.
                this.ts_productPacking.Enabled = CommonFun.CheckFunRight("ProductPacking");
                this.ts_exportDetail.Enabled = CommonFun.CheckFunRight("ContainerPacking");
                this.ts_search.Enabled = CommonFun.CheckFunRight("packingDetail");
                #endregion
            }
            catch (Exception exception)
            {
                // An exception from the login dialog or from a right check is logged as type 2.
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        /// <summary>
        /// Also runs when the active child becomes null, for example after the last child closes,
        /// which hides the tab strip.
        /// </summary>
        private void frmMain_MdiChildActivate(object sender, EventArgs e)
        {
            Form activeMdiChild = this.ActiveMdiChild;
            // The tab strip is shown only while an MDI child is active.
            this.panel_tabPage.Visible = activeMdiChild != null;
            if (activeMdiChild != null)
            {
                string str = activeMdiChild.Handle.ToString();
                // The ContainsKey test stops a child that is activated again from getting a second
                // tab and a second Closed handler.
                if (!this.tabCtlToMDIChild.TabPages.ContainsKey(str))
                {
                    // The tab text is the child's Text at the time it is first activated.
                    this.tabCtlToMDIChild.TabPages.Add(str, activeMdiChild.Text);
                    // A tab's key is the child window's handle as a string. This handler removes
                    // the tab when the child closes, so tab pages and MDI children stay one to
                    // one.
                    activeMdiChild.Closed += (_sender, _e) => { tabCtlToMDIChild.TabPages.RemoveByKey(str); };
                }
            }
        }

        /// <summary>
        /// IndexOfKey returns -1 when no page has the key.
        /// </summary>
        private int GetTabIndex(string str_key)
        {
            return this.tabCtlToMDIChild.TabPages.IndexOfKey(str_key);
        }

        /// <summary>
        /// Every row must contain elements named btn_copyData, btn_showDetail and btn_deleleRow,
        /// because each lookup takes index 0 without checking.
        /// </summary>
        private void HtmlElementsEventBind(HtmlElementCollection _elts_msg_row)
        {
            HtmlElementCollection elements = _elts_msg_row;
            if (elements != null)
            {
                // GetElementContent passes in the collection of a single fresh row, so each button
                // gets its handlers once.
                foreach (HtmlElement element in elements)
                {
                    HtmlElement element2 = element.All.GetElementsByName("btn_copyData")[0];
                    HtmlElement element3 = element.All.GetElementsByName("btn_showDetail")[0];
                    HtmlElement element4 = element.All.GetElementsByName("btn_deleleRow")[0];
                    element2.Click += new HtmlElementEventHandler(this.elts_copyData_Click);
                    element3.Click += new HtmlElementEventHandler(this.elts_showDetail_Click);
                    element4.Click += new HtmlElementEventHandler(this.elts_deleleRow_Click);
                }
            }
        }

        /// <summary>
        /// Designer setup. The order of the Controls.Add calls matters for docking: controls added
        /// later are laid out first and take the outer edges. statusStrip and toolStrip therefore
        /// sit outside the left panel, the splitters and the tab and message panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tool_Tip = new System.Windows.Forms.ToolTip(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabCtlToMDIChild = new System.Windows.Forms.TabControl();
            this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ts_closeActiveWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_closeAllWindowNotContainerThis = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_closeAllWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip_currentuser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip_serverName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip_contact = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_tabPage = new System.Windows.Forms.Panel();
            this.panel_msgbox = new System.Windows.Forms.Panel();
            this.webB_msgbox = new System.Windows.Forms.WebBrowser();
            this.panel_leftmenu = new System.Windows.Forms.Panel();
            this.tv_leftMenu = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.time_CurrentTime = new System.Windows.Forms.Timer(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.ts_logo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_productPacking = new System.Windows.Forms.ToolStripButton();
            this.ts_serverLink = new System.Windows.Forms.ToolStripButton();
            this.ts_dataTrans = new System.Windows.Forms.ToolStripButton();
            this.ts_importDetail = new System.Windows.Forms.ToolStripButton();
            this.ts_View = new System.Windows.Forms.ToolStripDropDownButton();
            this.ts_treeViewBar = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_statusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_MsgBox = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_importData = new System.Windows.Forms.ToolStripButton();
            this.ts_orderList = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ts_productCheck = new System.Windows.Forms.ToolStripButton();
            this.ts_jt1 = new System.Windows.Forms.ToolStripLabel();
            this.ts_jt2 = new System.Windows.Forms.ToolStripLabel();
            this.ts_exportDetail = new System.Windows.Forms.ToolStripButton();
            this.ts_report = new System.Windows.Forms.ToolStripDropDownButton();
            this.ts_rpt_importDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_rpt_exportDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_rpt_stock = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_exit = new System.Windows.Forms.ToolStripButton();
            this.ts_search = new System.Windows.Forms.ToolStripButton();
            this.ts_updatePw = new System.Windows.Forms.ToolStripButton();
            this.ts_reg = new System.Windows.Forms.ToolStripButton();
            this.toolStripB_aboutUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel_tabPage.SuspendLayout();
            this.panel_msgbox.SuspendLayout();
            this.panel_leftmenu.SuspendLayout();
            this.toolStrip.SuspendLayout();

            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(180, 64);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 480);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            this.tool_Tip.SetToolTip(this.splitter1, "双击隐藏或展开左边菜单栏");
            this.splitter1.DoubleClick += new System.EventHandler(this.splitter1_DoubleClick);
            // 
            // tabCtlToMDIChild
            // 
            this.tabCtlToMDIChild.ContextMenuStrip = this.ContextMenu;
            this.tabCtlToMDIChild.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCtlToMDIChild.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabCtlToMDIChild.ItemSize = new System.Drawing.Size(70, 17);
            this.tabCtlToMDIChild.Location = new System.Drawing.Point(0, 0);
            this.tabCtlToMDIChild.Name = "tabCtlToMDIChild";
            this.tabCtlToMDIChild.SelectedIndex = 0;
            this.tabCtlToMDIChild.ShowToolTips = true;
            this.tabCtlToMDIChild.Size = new System.Drawing.Size(687, 28);
            this.tabCtlToMDIChild.TabIndex = 11;
            this.tool_Tip.SetToolTip(this.tabCtlToMDIChild, "双击关闭窗口");
            this.tabCtlToMDIChild.DoubleClick += new System.EventHandler(this.tabCtlToMDIChild_DoubleClick);
            this.tabCtlToMDIChild.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtlToMDIChild_Selected);
            this.tabCtlToMDIChild.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabCtlToMDIChild_Deselected);
            this.tabCtlToMDIChild.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabCtlToMDIChild_ControlRemoved);
            // 
            // ContextMenu
            // 
            this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_closeActiveWindow,
            this.ts_closeAllWindowNotContainerThis,
            this.ts_closeAllWindow});
            this.ContextMenu.Name = "ContextMenu";
            this.ContextMenu.Size = new System.Drawing.Size(173, 70);
            // 
            // ts_closeActiveWindow
            // 
            this.ts_closeActiveWindow.Name = "ts_closeActiveWindow";
            this.ts_closeActiveWindow.Size = new System.Drawing.Size(172, 22);
            this.ts_closeActiveWindow.Text = "关闭窗口";
            this.ts_closeActiveWindow.Click += new System.EventHandler(this.ts_closeActiveWindow_Click);
            // 
            // ts_closeAllWindowNotContainerThis
            // 
            this.ts_closeAllWindowNotContainerThis.Name = "ts_closeAllWindowNotContainerThis";
            this.ts_closeAllWindowNotContainerThis.Size = new System.Drawing.Size(172, 22);
            this.ts_closeAllWindowNotContainerThis.Text = "除此之外全部关闭";
            this.ts_closeAllWindowNotContainerThis.Click += new System.EventHandler(this.ts_closeAllWindowNotContainerThis_Click);
            // 
            // ts_closeAllWindow
            // 
            this.ts_closeAllWindow.Name = "ts_closeAllWindow";
            this.ts_closeAllWindow.Size = new System.Drawing.Size(172, 22);
            this.ts_closeAllWindow.Text = "关闭全部窗口";
            this.ts_closeAllWindow.Click += new System.EventHandler(this.ts_closeAllWindow_Click);
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(183, 490);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(687, 3);
            this.splitter2.TabIndex = 18;
            this.splitter2.TabStop = false;
            this.tool_Tip.SetToolTip(this.splitter2, "双击隐藏或展开操作信息框");
            this.splitter2.DoubleClick += new System.EventHandler(this.splitter2_DoubleClick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStrip_currentuser,
            this.toolStrip_serverName,
            this.toolStrip_contact});
            this.statusStrip.Location = new System.Drawing.Point(0, 544);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(870, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusLabel.Image = global::Selnovia.Forms.Properties.Resources._09966;
            this.toolStripStatusLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(245, 17);
            this.toolStripStatusLabel.Text = "UpdateBy 20170722 (Version Gen 3.0)";
            this.toolStripStatusLabel.Click += new System.EventHandler(this.toolStripStatusLabel_Click);
            // 
            // toolStrip_currentuser
            // 
            this.toolStrip_currentuser.AutoSize = false;
            this.toolStrip_currentuser.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolStrip_currentuser.Image = global::Selnovia.Forms.Properties.Resources._01099;
            this.toolStrip_currentuser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStrip_currentuser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStrip_currentuser.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.toolStrip_currentuser.Name = "toolStrip_currentuser";
            this.toolStrip_currentuser.Size = new System.Drawing.Size(150, 17);
            this.toolStrip_currentuser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip_serverName
            // 
            this.toolStrip_serverName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip_serverName.ForeColor = System.Drawing.Color.Green;
            this.toolStrip_serverName.Image = global::Selnovia.Forms.Properties.Resources.link_close1;
            this.toolStrip_serverName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStrip_serverName.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.toolStrip_serverName.Name = "toolStrip_serverName";
            this.toolStrip_serverName.Size = new System.Drawing.Size(16, 17);
            this.toolStrip_serverName.ToolTipText = "连接状态";
            // 
            // toolStrip_contact
            // 
            this.toolStrip_contact.ForeColor = System.Drawing.SystemColors.Highlight;
            this.toolStrip_contact.Image = global::Selnovia.Forms.Properties.Resources.qq_20;
            this.toolStrip_contact.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
            this.toolStrip_contact.Name = "toolStrip_contact";
            this.toolStrip_contact.Size = new System.Drawing.Size(191, 17);
            this.toolStrip_contact.Text = "QQ: 10000001, 10000002";
            // 
            // panel_tabPage
            // 
            this.panel_tabPage.Controls.Add(this.tabCtlToMDIChild);
            this.panel_tabPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tabPage.Location = new System.Drawing.Point(183, 64);
            this.panel_tabPage.Name = "panel_tabPage";
            this.panel_tabPage.Size = new System.Drawing.Size(687, 24);
            this.panel_tabPage.TabIndex = 16;
            this.panel_tabPage.Visible = false;
            // 
            // panel_msgbox
            // 
            this.panel_msgbox.BackColor = System.Drawing.SystemColors.Window;
            this.panel_msgbox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_msgbox.Controls.Add(this.webB_msgbox);
            this.panel_msgbox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_msgbox.Location = new System.Drawing.Point(183, 493);
            this.panel_msgbox.Name = "panel_msgbox";
            this.panel_msgbox.Size = new System.Drawing.Size(687, 51);
            this.panel_msgbox.TabIndex = 17;
            // 
            // webB_msgbox
            // 
            this.webB_msgbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webB_msgbox.Location = new System.Drawing.Point(0, 0);
            this.webB_msgbox.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB_msgbox.Name = "webB_msgbox";
            this.webB_msgbox.Size = new System.Drawing.Size(683, 47);
            this.webB_msgbox.TabIndex = 0;
            this.webB_msgbox.WebBrowserShortcutsEnabled = false;
            // 
            // panel_leftmenu
            // 
            this.panel_leftmenu.BackColor = System.Drawing.SystemColors.Window;
            this.panel_leftmenu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_leftmenu.Controls.Add(this.tv_leftMenu);
            this.panel_leftmenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_leftmenu.Location = new System.Drawing.Point(0, 64);
            this.panel_leftmenu.Name = "panel_leftmenu";
            this.panel_leftmenu.Size = new System.Drawing.Size(180, 480);
            this.panel_leftmenu.TabIndex = 20;
            // 
            // tv_leftMenu
            // 
            this.tv_leftMenu.BackColor = System.Drawing.SystemColors.Window;
            this.tv_leftMenu.ImageIndex = 14;
            this.tv_leftMenu.ImageList = this.imageList1;
            this.tv_leftMenu.ItemHeight = 18;
            this.tv_leftMenu.LineColor = System.Drawing.Color.Gray;
            this.tv_leftMenu.Location = new System.Drawing.Point(3, 36);
            this.tv_leftMenu.Name = "tv_leftMenu";
            this.tv_leftMenu.SelectedImageIndex = 21;
            this.tv_leftMenu.Size = new System.Drawing.Size(162, 180);
            this.tv_leftMenu.TabIndex = 5;
            this.tv_leftMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_leftMenu_AfterSelect);
            this.tv_leftMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_leftMenu_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "cust.png");
            this.imageList1.Images.SetKeyName(1, "menu2");
            this.imageList1.Images.SetKeyName(2, "menu");
            this.imageList1.Images.SetKeyName(3, "system");
            this.imageList1.Images.SetKeyName(4, "folder_add");
            this.imageList1.Images.SetKeyName(5, "folder_edit");
            this.imageList1.Images.SetKeyName(6, "Report");
            this.imageList1.Images.SetKeyName(7, "bill");
            this.imageList1.Images.SetKeyName(8, "basic");
            this.imageList1.Images.SetKeyName(9, "computer");
            this.imageList1.Images.SetKeyName(10, "menu1");
            this.imageList1.Images.SetKeyName(11, "help");
            this.imageList1.Images.SetKeyName(12, "stock");
            this.imageList1.Images.SetKeyName(13, "open1");
            this.imageList1.Images.SetKeyName(14, "goto");
            this.imageList1.Images.SetKeyName(15, "user_edit");
            this.imageList1.Images.SetKeyName(16, "users");
            this.imageList1.Images.SetKeyName(17, "open");
            this.imageList1.Images.SetKeyName(18, "menu5");
            this.imageList1.Images.SetKeyName(19, "menu_open");
            this.imageList1.Images.SetKeyName(20, "menu3");
            this.imageList1.Images.SetKeyName(21, "menu_open1");
            // 
            // time_CurrentTime
            // 
            this.time_CurrentTime.Interval = 3000;
            this.time_CurrentTime.Tick += new System.EventHandler(this.time_CurrentTime_Tick);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImage = global::Selnovia.Forms.Properties.Resources.FrameCaption3;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_logo,
            this.toolStripSeparator1,
            this.ts_productPacking,
            this.ts_serverLink,
            this.ts_dataTrans,
            this.ts_importDetail,
            this.ts_View,
            this.ts_importData,
            this.ts_orderList,
            this.toolStripLabel1,
            this.ts_productCheck,
            this.ts_jt1,
            this.ts_jt2,
            this.ts_exportDetail,
            this.ts_report,
            this.ts_exit,
            this.ts_search,
            this.ts_updatePw,
            this.ts_reg,
            this.toolStripB_aboutUs,
            this.toolStripSeparator2,
            this.toolStripSeparator3});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(870, 64);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "ToolStrip";
            // 
            // ts_logo
            // 
            this.ts_logo.Font = new System.Drawing.Font("Arial Black", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts_logo.ForeColor = System.Drawing.Color.Navy;
            this.ts_logo.Image = ((System.Drawing.Image)(resources.GetObject("ts_logo.Image")));
            this.ts_logo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_logo.Name = "ts_logo";
            this.ts_logo.Size = new System.Drawing.Size(191, 61);
            this.ts_logo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 64);
            // 
            // ts_productPacking
            // 
            this.ts_productPacking.Image = ((System.Drawing.Image)(resources.GetObject("ts_productPacking.Image")));
            this.ts_productPacking.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_productPacking.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_productPacking.Name = "ts_productPacking";
            this.ts_productPacking.Size = new System.Drawing.Size(92, 61);
            this.ts_productPacking.Text = "扫描装箱";
            this.ts_productPacking.Click += new System.EventHandler(this.ts_productPacking_Click);
            // 
            // ts_serverLink
            // 
            this.ts_serverLink.Image = global::Selnovia.Forms.Properties.Resources.link1;
            this.ts_serverLink.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_serverLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_serverLink.Name = "ts_serverLink";
            this.ts_serverLink.Size = new System.Drawing.Size(104, 61);
            this.ts_serverLink.Text = "连接服务器";
            this.ts_serverLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_serverLink.Visible = false;
            this.ts_serverLink.Click += new System.EventHandler(this.ts_serverLink_Click);
            // 
            // ts_dataTrans
            // 
            this.ts_dataTrans.Image = global::Selnovia.Forms.Properties.Resources.trans;
            this.ts_dataTrans.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_dataTrans.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_dataTrans.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_dataTrans.Name = "ts_dataTrans";
            this.ts_dataTrans.Size = new System.Drawing.Size(92, 61);
            this.ts_dataTrans.Text = "数据结转";
            this.ts_dataTrans.Visible = false;
            this.ts_dataTrans.Click += new System.EventHandler(this.ts_dataTrans_Click);
            // 
            // ts_importDetail
            // 
            this.ts_importDetail.Image = global::Selnovia.Forms.Properties.Resources.report;
            this.ts_importDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_importDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_importDetail.Name = "ts_importDetail";
            this.ts_importDetail.Size = new System.Drawing.Size(92, 61);
            this.ts_importDetail.Text = "入库明细";
            this.ts_importDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_importDetail.Visible = false;
            this.ts_importDetail.Click += new System.EventHandler(this.ts_importDetail_Click);
            // 
            // ts_View
            // 
            this.ts_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_treeViewBar,
            this.ts_statusBar,
            this.ts_MsgBox});
            this.ts_View.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_015;
            this.ts_View.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_View.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_View.Name = "ts_View";
            this.ts_View.Size = new System.Drawing.Size(77, 61);
            this.ts_View.Text = "视图";
            // 
            // ts_treeViewBar
            // 
            this.ts_treeViewBar.Checked = true;
            this.ts_treeViewBar.CheckOnClick = true;
            this.ts_treeViewBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ts_treeViewBar.Name = "ts_treeViewBar";
            this.ts_treeViewBar.Size = new System.Drawing.Size(136, 22);
            this.ts_treeViewBar.Text = "左边菜单栏";
            this.ts_treeViewBar.Click += new System.EventHandler(this.ts_treeViewBar_Click);
            // 
            // ts_statusBar
            // 
            this.ts_statusBar.Checked = true;
            this.ts_statusBar.CheckOnClick = true;
            this.ts_statusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ts_statusBar.Name = "ts_statusBar";
            this.ts_statusBar.Size = new System.Drawing.Size(136, 22);
            this.ts_statusBar.Text = "底部状态栏";
            this.ts_statusBar.Click += new System.EventHandler(this.ts_statusBar_Click);
            // 
            // ts_MsgBox
            // 
            this.ts_MsgBox.Checked = true;
            this.ts_MsgBox.CheckOnClick = true;
            this.ts_MsgBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ts_MsgBox.Name = "ts_MsgBox";
            this.ts_MsgBox.Size = new System.Drawing.Size(136, 22);
            this.ts_MsgBox.Text = "操作信息框";
            this.ts_MsgBox.Click += new System.EventHandler(this.ts_MsgBox_Click);
            // 
            // ts_importData
            // 
            this.ts_importData.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_106;
            this.ts_importData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_importData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_importData.Name = "ts_importData";
            this.ts_importData.Size = new System.Drawing.Size(92, 61);
            this.ts_importData.Text = "导入数据";
            this.ts_importData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_importData.Visible = false;
            this.ts_importData.Click += new System.EventHandler(this.ts_importData_Click);
            // 
            // ts_orderList
            // 
            this.ts_orderList.BackColor = System.Drawing.Color.Transparent;
            this.ts_orderList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ts_orderList.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_013;
            this.ts_orderList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_orderList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_orderList.Name = "ts_orderList";
            this.ts_orderList.Size = new System.Drawing.Size(92, 61);
            this.ts_orderList.Text = "订单信息";
            this.ts_orderList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_orderList.Visible = false;
            this.ts_orderList.Click += new System.EventHandler(this.ts_orderList_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(35, 61);
            this.toolStripLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripLabel1.Visible = false;
            // 
            // ts_productCheck
            // 
            this.ts_productCheck.BackColor = System.Drawing.Color.Transparent;
            this.ts_productCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ts_productCheck.Image = ((System.Drawing.Image)(resources.GetObject("ts_productCheck.Image")));
            this.ts_productCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_productCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_productCheck.Name = "ts_productCheck";
            this.ts_productCheck.Size = new System.Drawing.Size(92, 61);
            this.ts_productCheck.Text = "扫描检验";
            this.ts_productCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_productCheck.Visible = false;
            this.ts_productCheck.Click += new System.EventHandler(this.ts_productCheck_Click);
            // 
            // ts_jt1
            // 
            this.ts_jt1.Image = ((System.Drawing.Image)(resources.GetObject("ts_jt1.Image")));
            this.ts_jt1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_jt1.ImageTransparentColor = System.Drawing.Color.White;
            this.ts_jt1.Name = "ts_jt1";
            this.ts_jt1.Size = new System.Drawing.Size(35, 61);
            this.ts_jt1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ts_jt1.Visible = false;
            // 
            // ts_jt2
            // 
            this.ts_jt2.Image = ((System.Drawing.Image)(resources.GetObject("ts_jt2.Image")));
            this.ts_jt2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_jt2.ImageTransparentColor = System.Drawing.Color.White;
            this.ts_jt2.Name = "ts_jt2";
            this.ts_jt2.Size = new System.Drawing.Size(35, 61);
            this.ts_jt2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ts_jt2.Visible = false;
            // 
            // ts_exportDetail
            // 
            this.ts_exportDetail.Image = ((System.Drawing.Image)(resources.GetObject("ts_exportDetail.Image")));
            this.ts_exportDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_exportDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_exportDetail.Name = "ts_exportDetail";
            this.ts_exportDetail.Size = new System.Drawing.Size(80, 61);
            this.ts_exportDetail.Text = "装大箱";
            this.ts_exportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_exportDetail.Visible = false;
            this.ts_exportDetail.Click += new System.EventHandler(this.ts_exportDetail_Click);
            // 
            // ts_report
            // 
            this.ts_report.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_rpt_importDetail,
            this.ts_rpt_exportDetail,
            this.ts_rpt_stock});
            this.ts_report.Image = global::Selnovia.Forms.Properties.Resources.report;
            this.ts_report.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_report.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_report.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_report.Name = "ts_report";
            this.ts_report.Size = new System.Drawing.Size(101, 61);
            this.ts_report.Text = "报表中心";
            this.ts_report.Visible = false;
            // 
            // ts_rpt_importDetail
            // 
            this.ts_rpt_importDetail.Image = global::Selnovia.Forms.Properties.Resources._02517;
            this.ts_rpt_importDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_rpt_importDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_rpt_importDetail.Name = "ts_rpt_importDetail";
            this.ts_rpt_importDetail.Size = new System.Drawing.Size(148, 22);
            this.ts_rpt_importDetail.Text = "入库明细报表";
            this.ts_rpt_importDetail.Click += new System.EventHandler(this.ts_rpt_importDetail_Click);
            // 
            // ts_rpt_exportDetail
            // 
            this.ts_rpt_exportDetail.Image = global::Selnovia.Forms.Properties.Resources._02517;
            this.ts_rpt_exportDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_rpt_exportDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_rpt_exportDetail.Name = "ts_rpt_exportDetail";
            this.ts_rpt_exportDetail.Size = new System.Drawing.Size(148, 22);
            this.ts_rpt_exportDetail.Text = "出库明细报表";
            this.ts_rpt_exportDetail.Click += new System.EventHandler(this.ts_rpt_exportDetail_Click);
            // 
            // ts_rpt_stock
            // 
            this.ts_rpt_stock.Image = global::Selnovia.Forms.Properties.Resources._02517;
            this.ts_rpt_stock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_rpt_stock.Name = "ts_rpt_stock";
            this.ts_rpt_stock.Size = new System.Drawing.Size(148, 22);
            this.ts_rpt_stock.Text = "库存报表";
            this.ts_rpt_stock.Click += new System.EventHandler(this.ts_rpt_stock_Click);
            // 
            // ts_exit
            // 
            this.ts_exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ts_exit.AutoSize = false;
            this.ts_exit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ts_exit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ts_exit.Image = ((System.Drawing.Image)(resources.GetObject("ts_exit.Image")));
            this.ts_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_exit.Name = "ts_exit";
            this.ts_exit.Size = new System.Drawing.Size(80, 42);
            this.ts_exit.Text = "退出";
            this.ts_exit.Click += new System.EventHandler(this.ts_exit_Click);
            // 
            // ts_search
            // 
            this.ts_search.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_132;
            this.ts_search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_search.Name = "ts_search";
            this.ts_search.Size = new System.Drawing.Size(92, 61);
            this.ts_search.Text = "装箱明细";
            this.ts_search.Visible = false;
            this.ts_search.Click += new System.EventHandler(this.ts_search_Click);
            // 
            // ts_updatePw
            // 
            this.ts_updatePw.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ts_updatePw.Image = ((System.Drawing.Image)(resources.GetObject("ts_updatePw.Image")));
            this.ts_updatePw.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_updatePw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_updatePw.Name = "ts_updatePw";
            this.ts_updatePw.Size = new System.Drawing.Size(68, 61);
            this.ts_updatePw.Text = "密码";
            this.ts_updatePw.Click += new System.EventHandler(this.ts_updatePw_Click);
            // 
            // ts_reg
            // 
            this.ts_reg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ts_reg.Image = Selnovia.Forms.Properties.Resources.report;
            this.ts_reg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ts_reg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_reg.Name = "ts_reg";
            this.ts_reg.Size = new System.Drawing.Size(68, 61);
            this.ts_reg.Text = "注册";
            this.ts_reg.Click += new System.EventHandler(this.ts_reg_Click);
            // 
            // toolStripB_aboutUs
            // 
            this.toolStripB_aboutUs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripB_aboutUs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_aboutUs.Image")));
            this.toolStripB_aboutUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripB_aboutUs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_aboutUs.Name = "toolStripB_aboutUs";
            this.toolStripB_aboutUs.Size = new System.Drawing.Size(92, 61);
            this.toolStripB_aboutUs.Text = "关于我们";
            this.toolStripB_aboutUs.Click += new System.EventHandler(this.toolStripB_aboutUs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 64);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 64);
            this.toolStripSeparator3.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(870, 566);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel_msgbox);
            this.Controls.Add(this.panel_tabPage);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_leftmenu);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.Text = "示例条码管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.frmMain_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ContextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel_tabPage.ResumeLayout(false);
            this.panel_msgbox.ResumeLayout(false);
            this.panel_leftmenu.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Needs a logged-in user, because it reads Global.objModelUser, which is why Load calls it
        /// only after IsLogin.
        /// </summary>
        private void load_LeftMenu()
        {
            IList<m_condition> conditionlist = new List<m_condition>();
            // Only entries of type 0 or 1 with ucheck 1 are loaded, in orderby order and filtered
            // by the user's dictionaryId. "0" is the parent code for the root nodes.
            conditionlist.Add(new m_condition("type", "0,1", "in"));
            conditionlist.Add(new m_condition("ucheck", "1"));
            // Rows come back sorted by orderby, which sets the order of the nodes built from them.
            DataTable userGroupFunTable = new bll_sysfun().GetUserGroupFunTable(conditionlist, " order by orderby", Global.objModelUser.dictionaryId);
            CommonMenuFun.getFunCodeTree(this.tv_leftMenu, null, "0", true, userGroupFunTable);
            // ExpandAll runs only when at least one node was built.
            if (this.tv_leftMenu.Nodes.Count > 0)
            {
                this.tv_leftMenu.ExpandAll();
            }
        }

        /// <summary>
        /// The public entry for logging. utype picks the text color in GetElementContent (0 green,
        /// 1 navy, 2 red).
        /// </summary>
        public void message_addrow(string str_message, int utype)
        {
            DateTime now = DateTime.Now;
            // Navigate in webBrowser_contentLoad loads the page asynchronously. This loop pumps
            // messages until the page is ready or the browser has no engine (Uninitialized), and
            // throws after 10 seconds. Re-entrant events can run while it waits.
            while (this.webB_msgbox.ReadyState != WebBrowserReadyState.Complete && this.webB_msgbox.ReadyState != WebBrowserReadyState.Uninitialized)
            {
                if ((DateTime.Now - now).TotalSeconds >= 10.0)
                {
                    throw new ApplicationException("操作超时!");
                }
                Application.DoEvents();
            }
            HtmlDocument document = this.webB_msgbox.Document;
            // When the document exists but its body holds no elements, nothing is written and no
            // exception is thrown.
            if ((document != null) && (document.Body.All.Count > 0))
            {
                // Rows are trimmed one at a time before each append. With more than 19 rows the
                // oldest is dropped first, so the panel never holds more than 20 rows after the
                // append.
                if (document.GetElementById("content").Children.Count > 0x13)
                {
                    // Setting OuterHtml to an empty string removes the oldest row, the first child
                    // of content.
                    document.GetElementById("content").Children[0].OuterHtml = "";
                }
                document.GetElementById("content").AppendChild(this.GetElementContent(document, str_message, utype));
                // Scrolls to the bottom so the newest row is visible.
                document.Window.ScrollTo(new Point(0, document.Window.Size.Height));
            }
            else if (document == null)
            {
                // No browser engine (Mono): the latest message is shown in the status bar instead.
                this.toolStrip_contact.Text = str_message;
            }
        }

        /// <summary>
        /// Changes the text of the newest row in place. No row, time stamp or stripe class is
        /// added, and the message is not passed through Html_Serializer or cut to 300 characters as
        /// GetElementContent does.
        /// </summary>
        public void message_updateRow(string str_message)
        {
            DateTime now = DateTime.Now;
            // Uses the same wait as message_addrow: it pumps messages while the page loads and
            // throws after 10 seconds.
            while (this.webB_msgbox.ReadyState != WebBrowserReadyState.Complete && this.webB_msgbox.ReadyState != WebBrowserReadyState.Uninitialized)
            {
                if ((DateTime.Now - now).TotalSeconds >= 10.0)
                {
                    throw new ApplicationException("操作超时!");
                }
                Application.DoEvents();
            }
            HtmlDocument document = this.webB_msgbox.Document;
            if ((document != null) && (document.Body.All.Count > 0))
            {
                // Only the last row's content is replaced, and it is shown in green.
                HtmlElementCollection contents = document.GetElementById("content").GetElementsByTagName("div").GetElementsByName("msg_content");
                if ((contents != null) && (contents.Count > 0))
                {
                    contents[contents.Count - 1].InnerHtml = "<font color='#008B45'>" + str_message + "</font>";
                }
            }
            else if (document == null)
            {
                // Without a document, the message goes to the status bar label as in
                // message_addrow.
                this.toolStrip_contact.Text = str_message;
            }
        }

        /// <summary>
        /// sender is the btn_copyData div bound in HtmlElementsEventBind.
        /// </summary>
        private void elts_copyData_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element2 = (HtmlElement)sender;
            // Two Parent steps lead from the button div to the tr, and msg_content is found within
            // that same row.
            Clipboard.SetDataObject(element2.Parent.Parent.All.GetElementsByName("msg_content")[0].InnerText);
            // The confirmation is itself logged as a green row, so copying adds a row to the log.
            this.message_addrow("已经复制到剪贴板上,按 ctrl+v 就可以粘贴操作信息了.", 0);
        }

        /// <summary>
        /// The climb starts from Document.ActiveElement, not from sender, so it depends on the
        /// element that holds focus when the click is handled.
        /// </summary>
        private void elts_deleleRow_Click(object sender, HtmlElementEventArgs e)
        {
            // Seven Parent steps climb from the delete button through td, tr, tbody, table, the
            // msg_row div and the inner div to the outer div that GetElementContent wraps around
            // one row. Removing that outer div removes the whole row. Any change to the row
            // template's nesting changes how many steps are needed.
            this.webB_msgbox.Document.ActiveElement.Parent.Parent.Parent.Parent.Parent.Parent.Parent.OuterHtml = "";
            // Deleting a row from the middle breaks the striping, so every remaining row is
            // restriped from the top.
            this.resetRowCss(this.webB_msgbox.Document.All.GetElementsByName("msg_row"), "c_msg_row1", "c_msg_row2");
        }

        /// <summary>
        /// Shows the row's stored text, which was already cut to 300 characters plus "..." in
        /// GetElementContent. A message that was cut cannot be read in full here.
        /// </summary>
        private void elts_showDetail_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element2 = (HtmlElement)sender;
            MessageBox.Show(element2.Parent.Parent.All.GetElementsByName("msg_content")[0].InnerText, "操作信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private HtmlElement GetElementContent(HtmlDocument _htmlDoc, string str_message, int utype)
        {
            HtmlElement element = _htmlDoc.CreateElement("div");
            string str = "";
            // Searches the whole document for msg_row elements, so the rows deleted or trimmed
            // earlier no longer count when the stripe is chosen.
            HtmlElementCollection elementsByName = _htmlDoc.All.GetElementsByName("msg_row");
            string _rowCssName = "c_msg_row1";
            if (elementsByName.Count > 0)
            {
                // The new row takes the opposite class of the last existing row, so the stripes
                // alternate. The very first row gets c_msg_row1, which matches the order
                // resetRowCss uses.
                string str3 = elementsByName[elementsByName.Count - 1].GetAttribute("className").ToString();
                // If the last row is c_msg_row2, the new row gets c_msg_row1, and the reverse.
                _rowCssName = (str3 == "c_msg_row1") ? "c_msg_row2" : "c_msg_row1";
            }
            str = this.Str_templeteRow_html;
            str = str.Replace("$rowCss$", _rowCssName);
            // Image sources are absolute file paths under StartupPath\doc\image, because the page
            // itself is loaded from the temp folder.
            str = str.Replace("$img_time$", Application.StartupPath + @"\doc\image\icon_clock.gif");
            // The time stamp uses the 24-hour clock and is taken when the row is built.
            str = str.Replace("$create_time$", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            str = str.Replace("$img_detail$", Application.StartupPath + @"\doc\image\detail.gif");
            str = str.Replace("$img_delete$", Application.StartupPath + @"\doc\image\delete_row.gif");
            str = str.Replace("$img_copy$", Application.StartupPath + @"\doc\image\copy.gif");
            int num = 300;
            // Messages are cut to at most 300 characters. "..." is added whenever the message is
            // 300 characters or longer. A 450-character message shows its first 300 characters
            // plus "...", and a 20-character message shows unchanged.
            int length = (str_message.Length < num) ? str_message.Length : num;
            // The message is cut before Html_Serializer runs, so the 300 limit counts characters
            // of the raw message.
            string str2 = Common_Fun.Html_Serializer(str_message.Substring(0, length)) + ((num > str_message.Length) ? "" : "...");
            // Type 0 shows green, 1 navy and 2 red. Any other type leaves the text without a font
            // wrapper.
            switch (utype)
            {
                case 0:
                    str2 = string.Format("<font color='#008B45'>{0}</font>", str2);
                    break;

                case 1:
                    str2 = string.Format("<font color='#000080'>{0}</font>", str2);
                    break;

                case 2:
                    str2 = string.Format("<font color='#FF0000'>{0}</font>", str2);
                    break;
            }

            str = str.Replace("$msg_content$", str2);
            // element2 holds the template markup, and element is the outer div around it that the
            // delete handler climbs up to.
            HtmlElement element2 = _htmlDoc.CreateElement("div");
            element2.InnerHtml = str;
            // The buttons are bound while the row is still detached, so the click handlers are in
            // place before the row reaches the document.
            this.HtmlElementsEventBind(element2.All.GetElementsByName("msg_row"));
            element.AppendChild(element2);
            return element;
        }

        /// <summary>
        /// Sets every row's class from its position alone, ignoring its current class. An empty
        /// collection is left untouched.
        /// </summary>
        private void resetRowCss(HtmlElementCollection _htmlEltsCollection, string _rowCssName1, string _rowCssName2)
        {
            string str = _rowCssName1;
            if (_htmlEltsCollection.Count > 0)
            {
                for (int i = 0; i < _htmlEltsCollection.Count; i++)
                {
                    HtmlElement element = _htmlEltsCollection[i];
                    // Even indexes take the first class and odd indexes the second, so rows 0, 1,
                    // 2 become row1, row2, row1.
                    str = (i % 2 == 0) ? _rowCssName1 : _rowCssName2;
                    element.SetAttribute("className", str);
                }
            }
        }

        private void splitter1_DoubleClick(object sender, EventArgs e)
        {
            // The View menu check is flipped first and then applied to the panel, so the menu item
            // and the panel stay in sync.
            this.ts_treeViewBar.Checked = !this.ts_treeViewBar.Checked;
            this.panel_leftmenu.Visible = this.ts_treeViewBar.Checked;
        }

        /// <summary>
        /// The check is flipped first and then applied to the panel, as splitter1_DoubleClick does
        /// for the left menu.
        /// </summary>
        private void splitter2_DoubleClick(object sender, EventArgs e)
        {
            this.ts_MsgBox.Checked = !this.ts_MsgBox.Checked;
            this.panel_msgbox.Visible = this.ts_MsgBox.Checked;
        }

        private void uTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Brush brush;
            TabControl tabControl = (TabControl)sender;
            TabPage page = tabControl.TabPages[e.Index];
            Rectangle tabRect = tabControl.GetTabRect(e.Index);
            if (e.State == DrawItemState.Selected)
            {
                brush = new SolidBrush(Color.DarkRed);
                graphics.FillRectangle(Brushes.Khaki, e.Bounds);
                tabControl.TabPages[e.Index].BackColor = Color.SteelBlue;
            }
            else
            {
                brush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
                graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
            }
            Font font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Pixel);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            graphics.DrawString(page.Text, font, brush, tabRect, new StringFormat(format));
        }

        /// <summary>
        /// Runs whenever a page leaves the tab strip: when a single tab is removed, when other tabs
        /// are removed, or when the tab strip is cleared.
        /// </summary>
        private void tabCtlToMDIChild_ControlRemoved(object sender, ControlEventArgs e)
        {
            // After a tab is removed, focus first goes back to the tab deselected most recently.
            // If that form no longer exists, it falls back to the tab just before the removed one,
            // clamped at the first tab.
            Form form = Common_Fun.FindForm(this.str_previous_key, this);
            if (form != null)
            {
                form.BringToFront();
            }
            else
            {
                string key = "";
                // A result of -1 or 0 from GetTabIndex both end at index 0 after the decrement and
                // clamp.
                int tabIndex = this.GetTabIndex(e.Control.Name);
                if (--tabIndex < 0)
                {
                    tabIndex = 0;
                }
                // With no tabs left the key is empty.
                key = (tabIndex < this.tabCtlToMDIChild.TabPages.Count) ? this.tabCtlToMDIChild.TabPages[tabIndex].Name : "";
                if ((form = Common_Fun.FindForm(key, this)) != null)
                {
                    form.BringToFront();
                }
            }
            // Mono raises ControlRemoved before it moves its selected index off the removed page.
            if (form != null && this.tabCtlToMDIChild.SelectedIndex < this.tabCtlToMDIChild.TabPages.Count)
            {
                // Re-selecting the tab keeps the tab strip in step with the child that was brought
                // to front.
                this.tabCtlToMDIChild.SelectedIndex = this.tabCtlToMDIChild.TabPages.IndexOfKey(form.Handle.ToString());
            }
        }

        /// <summary>
        /// Runs before Selected when the user switches tabs, so the tab being left is recorded
        /// first.
        /// </summary>
        private void tabCtlToMDIChild_Deselected(object sender, TabControlEventArgs e)
        {
            if ((e != null) && (e.TabPage != null))
            {
                // This is recorded so tabCtlToMDIChild_ControlRemoved can return to the previous
                // tab.
                this.str_previous_key = e.TabPage.Name;
            }
        }

        /// <summary>
        /// Double-clicking the tab strip closes the form of the selected tab, matching the tooltip
        /// set in InitializeComponent.
        /// </summary>
        private void tabCtlToMDIChild_DoubleClick(object sender, EventArgs e)
        {
            this.CloseActiveChildWindow();
        }

        /// <summary>
        /// Finds the child whose handle string equals the page Name and brings it forward. A page
        /// with no matching child does nothing.
        /// </summary>
        private void tabCtlToMDIChild_Selected(object sender, TabControlEventArgs e)
        {
            if ((e != null) && (e.TabPage != null))
            {
                string key = e.TabPage.Name;
                Form[] mdiChildren = base.MdiChildren;
                for (int i = 0; i < mdiChildren.Length; i++)
                {
                    Form form = mdiChildren[i];
                    if (form.Handle.ToString() == key)
                    {
                        form.BringToFront();
                        return;
                    }
                }
            }
        }

        private void ts_closeActiveWindow_Click(object sender, EventArgs e)
        {
            this.CloseActiveChildWindow();
        }

        private void ts_closeAllWindow_Click(object sender, EventArgs e)
        {
            this.CloseAllChildrenWindow();
        }

        private void ts_closeAllWindowNotContainerThis_Click(object sender, EventArgs e)
        {
            this.CloseAllChildrenWindowNotContainerThis();
        }

        /// <summary>
        /// Opens without any right check, unlike the packing handlers, and is not inside a try
        /// block.
        /// </summary>
        private void ts_dataTrans_Click(object sender, EventArgs e)
        {
            DataTransfers p_form = new DataTransfers();
            Common_Fun.OpenFormNone(p_form, "数据结转", Global.frmMain);
        }

        /// <summary>
        /// Close goes through frmMain_FormClosing, so the user can still cancel.
        /// </summary>
        private void ts_exit_Click(object sender, EventArgs e)
        {
            Close();
          
        }

        private void ts_exportDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is not used. The form is skipped only if this call throws, and
                // the catch logs the exception as a type 2 message.
                CommonFun.HasFunRight("ContainerPacking");
                frmContainerPacking_list p_form = new frmContainerPacking_list();
                Common_Fun.OpenFormNone(p_form, "装大箱", Global.frmMain);
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        /// <summary>
        /// Opens the Excel import form with no right check.
        /// </summary>
        private void ts_importData_Click(object sender, EventArgs e)
        {
            frmImportExcel p_form = new frmImportExcel();
            Common_Fun.OpenFormNone(p_form, "数据导入", Global.frmMain);
        }

        /// <summary>
        /// Opens the same report as ts_rpt_importDetail_Click.
        /// </summary>
        private void ts_importDetail_Click(object sender, EventArgs e)
        {
            frmReport p_form = new frmReport();
            p_form.Str_ReportName = "importDetail";
            Common_Fun.OpenFormNone(p_form, "入库明细报表", Global.frmMain);
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so Checked already holds the new
        /// state here.
        /// </summary>
        private void ts_MsgBox_Click(object sender, EventArgs e)
        {
            this.panel_msgbox.Visible = this.ts_MsgBox.Checked;
        }

        /// <summary>
        /// Shows Global.ExcelOrEI, the limit date and the limit count, joined by spaces, in one
        /// message box.
        /// </summary>
        private void toolStripStatusLabel_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Global.ExcelOrEI + " " + this.str_limitedDate + " " + this.int_limitedCount.ToString(), "提示");
        }

        private void ts_productLable_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("ProductLable");
                frmProductLable_list p_form = new frmProductLable_list();
                Common_Fun.OpenFormNone(p_form, "产品投单", Global.frmMain);
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        /// <summary>
        /// CheckXmlReg runs on the new form before OpenFormNone, so a failed registration shows the
        /// form with its panel and toolbar disabled.
        /// </summary>
        private void ts_productPacking_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("ContainerOther_list");
                frmOrderBox_list p_form1 = new frmOrderBox_list();
                CheckXmlReg(p_form1);
                Common_Fun.OpenFormNone(p_form1, "扫描装箱", Global.frmMain);
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        private void ts_search_Click(object sender, EventArgs e)
        {
        }

        private void tv_leftMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// The branches are separate if statements compared against distinct names, so at most one
        /// of them runs per click.
        /// </summary>
        private void tv_leftMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string text = e.Node.Text;
            // Node names are compared in lower case, so the case of names stored for the tree does
            // not matter.
            string strA = e.Node.Name.ToLower();
            try
            {
                #region 参数
                if (strA == "systemoption".ToLower())
                {
                    // Each branch runs its right check before creating the form. An exception
                    // thrown there skips the form and shows in the message panel.
                    CommonFun.HasFunRight("SystemOption");
                    // Opens the options dialog modally, owned by this form, rather than as an MDI
                    // child.
                    new frmClinetMg { Owner = this }.ShowDialog();
                }
                #endregion
                #region 基础数据
                if (strA == "goodsinfor".ToLower())
                {
                    CommonFun.HasFunRight("GoodsInfor");
                    frmGoodsInfor_list p_form = new frmGoodsInfor_list();
                    // Passing false returns the opened form, and init is then called on it.
                    Form form = Common_Fun.OpenFormNone(p_form, "商品信息", Global.frmMain, false);
                    ((frmGoodsInfor_list)form).init();
                }

                // These comparisons use literals that are already lower case, so no ToLower call
                // is needed.
                if (strA == "customerinfor")
                {
                    CommonFun.HasFunRight("CustomerInfor");
                    frmCustomer_list p_form = new frmCustomer_list();
                    Common_Fun.OpenFormNone(p_form, "客户信息", Global.frmMain);
                }

                if (strA == "dbdictionary".ToLower())
                {
                    CommonFun.HasFunRight("DBdictionary");
                    frmDictionary p_form = new frmDictionary();
                    Common_Fun.OpenFormNone(p_form, "数据字典", Global.frmMain);
                }
               
                #endregion
                #region 系统管理
                if (strA == "userinfor")
                {
                    CommonFun.HasFunRight("UserInfor");
                    list_user p_form = new list_user();
                    Common_Fun.OpenFormNone(p_form, "用户信息", Global.frmMain);
                }
                if (strA == "funright")
                {
                    CommonFun.HasFunRight("FunRight");
                    funRight p_form = new funRight();
                    Common_Fun.OpenFormNone(p_form, "权限设置", Global.frmMain);
                }
                #endregion
                #region 装箱作业
                if (strA == "productlable")
                {
                    CommonFun.HasFunRight("ProductLable");
                    frmScanBoxOrderPacking_listPrint p_form1 = new frmScanBoxOrderPacking_listPrint();
                    Common_Fun.OpenFormNone(p_form1, "装箱汇总", Global.frmMain);
                }
                if (strA == "productpacking")
                {
                    CommonFun.HasFunRight("ProductPacking");
                    frmScanBoxOrderPacking_list p_form1 = new frmScanBoxOrderPacking_list();
                    // Uses the same registration check as the scan-packing toolbar button.
                    CheckXmlReg(p_form1);
                    Common_Fun.OpenFormNone(p_form1, "装箱明细", Global.frmMain);
                }
                #endregion

                #region 扫描装箱
                if (strA == "containerother_list")
                {
                    CommonFun.HasFunRight("ContainerOther_list");
                    // This branch opens the same form type as ts_productPacking_Click but does not
                    // call CheckXmlReg.
                    frmOrderBox_list p_form1 = new frmOrderBox_list();
                    Common_Fun.OpenFormNone(p_form1, "扫描装箱", Global.frmMain);
                }
             #endregion
            }
            catch (Exception exception)
            {
                // Logs directly through message_addrow as type 2, while the toolbar handlers use
                // Common_Fun.addMsg.
                this.message_addrow(exception.Message.ToString(), 2);
            }
        }

        /// <summary>
        /// frmReport picks its report by Str_ReportName, which must be set before the form is
        /// opened.
        /// </summary>
        private void ts_rpt_importDetail_Click(object sender, EventArgs e)
        {
            frmReport p_form = new frmReport();
            p_form.Str_ReportName = "importDetail";
            Common_Fun.OpenFormNone(p_form, "入库明细报表", Global.frmMain);
        }

        private void ts_rpt_exportDetail_Click(object sender, EventArgs e)
        {
            frmReport p_form = new frmReport();
            p_form.Str_ReportName = "exportDetail";
            Common_Fun.OpenFormNone(p_form, "出库明细报表", Global.frmMain);
        }

        private void ts_rpt_stock_Click(object sender, EventArgs e)
        {
            frmReport p_form = new frmReport();
            p_form.Str_ReportName = "stock";
            Common_Fun.OpenFormNone(p_form, "库存报表", Global.frmMain);
        }

        private void ts_serverLink_Click(object sender, EventArgs e)
        {
            frm_ServerLink p_form = new frm_ServerLink();
            Common_Fun.OpenFormNone(p_form, "连接服务器", Global.frmMain);
        }

        /// <summary>
        /// Checked has already been flipped by CheckOnClick when this runs.
        /// </summary>
        private void ts_statusBar_Click(object sender, EventArgs e)
        {
            this.statusStrip.Visible = this.ts_statusBar.Checked;
        }

        /// <summary>
        /// Checked has already been flipped by CheckOnClick when this runs.
        /// </summary>
        private void ts_treeViewBar_Click(object sender, EventArgs e)
        {
            this.panel_leftmenu.Visible = this.ts_treeViewBar.Checked;
        }

        private void time_CurrentTime_Tick(object sender, EventArgs e)
        {
            // The timer fires every 3000 ms, and the icon depends on whether the current second is
            // even or odd. Ticks at seconds 10, 13 and 16 show link_rl, link_close2, link_rl, so
            // the icon blinks.
            if (DateTime.Now.Second % 2 == 0)
            {
                Application.DoEvents();
                this.toolStrip_serverName.Image = Resources.link_rl;
            }
            else
            {
                Application.DoEvents();
                this.toolStrip_serverName.Image = Resources.link_close2;
            }
        }

        /// <summary>
        /// The password dialog is modal and owned by this form.
        /// </summary>
        private void ts_updatePw_Click(object sender, EventArgs e)
        {
            changePW p_form = new changePW();
            p_form.Owner = this;
            p_form.ShowDialog();
        }

        private void ts_reg_Click(object sender, EventArgs e)
        {
            try
            {
                // The registration dialog opens only when the stored SN does not match this
                // machine. Otherwise a success message is logged.
                string xmlValue = Selnovia.Common.XMLFun.GetXmlValue("SN", "value");
                if (!SelnoviaKey.SelnoviaKey.CheckReg(SelnoviaKey.SelnoviaKey.GetPCInfo(), xmlValue))
                {
                    frm_reg p_form = new frm_reg();
                    p_form.Owner = this;
                    p_form.ShowDialog();
                }
                else
                {
                    Common_Fun.addMsg("恭喜你,系统已经注册成功!", 0);
                }
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        /// <summary>
        /// The right key is ProductLableAgainPrint, so access to this form follows that right.
        /// </summary>
        private void ts_productCheck_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("ProductLableAgainPrint");
                frmProductCheck_list p_form = new frmProductCheck_list();
                Common_Fun.OpenFormNone(p_form, "扫描检验", Global.frmMain);
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        private void ts_orderList_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("OrderInfor");
                frmPurchaseOrder_list p_form = new frmPurchaseOrder_list();
                Common_Fun.OpenFormNone(p_form, "订单列表", Global.frmMain);
                // init runs after the form has been opened through OpenFormNone.
                p_form.init();
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        /// <summary>
        /// The about dialog is modal. Any exception while creating it is logged as type 2.
        /// </summary>
        private void toolStripB_aboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                frm_aboutUs f = new frm_aboutUs();
                f.Owner = this;
                f.ShowDialog();
            }
            catch (Exception exception)
            {
                Common_Fun.addMsg(exception.Message, 2);
            }
        }

        public void webBrowser_contentLoad()
        {
            // The template is read and written with Encoding.Default, the system ANSI code page.
            // The temp copy has $cssPath$ replaced by the absolute path of the stylesheet.
            string str = File.ReadAllText(this.Str_templateFileFullPath, Encoding.Default);
            str = str.Replace("$cssPath$", this.Str_cssFullPath);
            // The temp file has a fixed name and is overwritten on each call.
            string str2 = Path.GetTempPath() + "temp_msgbox.html";
            File.WriteAllText(str2, str, Encoding.Default);
            this.webB_msgbox.IsWebBrowserContextMenuEnabled = false;
            this.webB_msgbox.AllowWebBrowserDrop = false;
            this.webB_msgbox.WebBrowserShortcutsEnabled = false;
            this.webB_msgbox.IsWebBrowserContextMenuEnabled = false;
            // Navigate returns before the page is loaded. message_addrow and message_updateRow
            // wait for ReadyState Complete before they touch the document.
            this.webB_msgbox.Navigate(str2);
        }

        /// <summary>
        /// Replaces the log page with an empty page, after which message_addrow writes nothing.
        /// Calling webBrowser_contentLoad rebuilds the temp page and starts a new, empty log.
        /// </summary>
        public void webBrowser_clear()
        {
            this.webB_msgbox.Navigate("about:blank");
        }

        /// <summary>
        /// Load reads it after the login dialog closes. It defaults to false, so if the dialog
        /// closes without setting it, the menu is not loaded and the timer stays off.
        /// </summary>
        public bool IsLogin { get; set; }
        /// <summary>
        /// Defaults to false, so a normal close asks for confirmation and ends the application.
        /// </summary>
        public bool relogin { get; set; }
    }
}
