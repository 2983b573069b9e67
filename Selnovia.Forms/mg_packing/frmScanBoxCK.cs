/*
 * A scan screen where the operator enters a box number and either marks that container as shipped
 * out or undoes that mark, depending on the selected tab. Tab changes set int_packType, which
 * btn_OK_Click reads to pick its branch. Each branch looks the container up by boxNoCustom through
 * bll_container, checks its creatorCK, and writes the new outbound fields with UpdateOnlyCK.
 * Pressing Enter in the box field only previews the box's product count through bll_packing_list
 * and moves focus to the confirm button. Results go both to the shared Common_Fun.addMsg log and
 * to the on-form label through opInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.Model;
using Selnovia.BLL;
using Selnovia.Model.common;
using Selnovia.Common;

namespace Selnovia.Forms.mg_packing
{
    public class frmScanBoxCK : Form
    {
        private ToolStrip toolStrip;
        private ToolStripButton tlsbtn_addnew;
        private ToolStripButton tlsbtn_copyHead;
        private ToolStripButton tlsbtn_save;
        private ToolStripButton tlsbtn_delete;
        private ToolStripButton tlsbtn_export;
        private ToolStripButton tlsbtn_close;
        private Panel panel_product;
        private Label label_title;
        private Panel panel3;
        private TextBox txt_boxNo;
        private Label label6;
        private Button btn_OK;
        private Label lab_product_msg;
        private ToolStripButton tlsbtn_goTD;
        private Label label_box_innerQty;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tlsbtn_print;
        private TabControl tabCtl_menu;
        private TabPage tabPage_out;
        private TabPage tabPage_in;
        private Button btn_clearBoxNo;
        private Label label_today_CKboxQty;

        private bll_container objBll_container = new bll_container();
        private bll_packing_list objBLL_pk = new bll_packing_list();

        /// <summary>
        /// Mode flag: 1 ships the box out, 0 undoes a ship-out. It starts at 1 to match the
        /// designer's initial tab, index 0 (tabPage_in).
        /// </summary>
        int int_packType = 1;
        /// <summary>
        /// Id of the container last found. It is set by the Enter lookup and by confirm, and reset
        /// to 0 by the clear button.
        /// </summary>
        int int_InnerBoxId = 0;

        private System.ComponentModel.IContainer components = null;

        public frmScanBoxCK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the cursor in the box field with its text selected, so the next scan overwrites it,
        /// and resets the count label to zero.
        /// </summary>
        public void init(int int_Id)
        {
            txt_boxNo.Focus();
            txt_boxNo.SelectAll();

            setSumInfo("");
        }

        /// <summary>
        /// Blank or whitespace input resets the label to zero without a query. Otherwise the
        /// packing-list quantity is summed for an exact, trimmed box-number match, so " A01 " is
        /// queried as "A01".
        /// </summary>
        public void setSumInfo(string str_boxNo)
        {
            if (str_boxNo.Trim() == "")
            {
                label_box_innerQty.Text = "箱内产品数量: [ 0 ]";
                return;
            }

            IList<m_condition> conditionsList = new List<m_condition>();
            conditionsList.Add(new m_condition("boxNoCustom", str_boxNo.Trim(), "="));
            label_box_innerQty.Text = "箱内产品数量: [ " + objBLL_pk.GetSumQty(conditionsList) + " ]";
        }

        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the outbound list form under the main form. Any failure is logged as an error
        /// (type 2) instead of being raised.
        /// </summary>
        private void tlsbtn_goTD_Click(object sender, EventArgs e)
        {
            try
            {
                frmScanBoxCK_list frmSearch = new frmScanBoxCK_list();
                Common_Fun.OpenFormNone(frmSearch, "产品出库", CommonValue.Global.frmMain);
            }
            catch (Exception E)
            {
                Common_Fun.addMsg(E.Message, 2);
            }
        }

        /// <summary>
        /// Returns the id of the first container whose boxNoCustom equals the trimmed input. It
        /// returns 0 for blank input or no match, and the Enter handler treats anything not above 0
        /// as not found.
        /// </summary>
        private int getInnerBoxId()
        {
            if (txt_boxNo.Text.Trim() == "")
            {
                return 0;
            }
            List<m_condition> conditonsList = new List<m_condition>();

            conditonsList.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));

            IList<m_container> IList_container = objBll_container.GetList(conditonsList, "");

            if (IList_container.Count > 0)
            {
                return IList_container[0].id;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reacts only to Enter (char 13); every other key reaches the text box unchanged.
        /// </summary>
        private void txt_boxNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (txt_boxNo.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("包装箱号不能为空.", 1);
                        txt_boxNo.Focus();
                        txt_boxNo.SelectAll();
                        return;
                    }

                    // Whether or not the box exists, the flow still moves to the confirm button; a
                    // missing box just shows a zero count.
                    int_InnerBoxId = getInnerBoxId();
                    if (int_InnerBoxId > 0)
                    {
                        setSumInfo(txt_boxNo.Text);
                    }
                    else
                    {
                        setSumInfo("");
                    }
                    // Moving focus to the confirm button means the next Enter press activates it.
                    // Marking the key handled keeps the text box from processing Enter itself.
                    btn_OK.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {
                Common_Fun.addMsg(E.Message.ToString(), 2);
                txt_boxNo.Focus();
                txt_boxNo.SelectAll();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Returns the next enabled text box after ctl_current in a fixed list, or null. The list
        /// holds only txt_boxNo, so every input yields null and the confirm click always goes on to
        /// the update. Adding boxes to the list would make confirm step focus through them first.
        /// </summary>
        TextBox lastCtl(Control ctl_current)
        {
            IList<TextBox> ctlText_List = new List<TextBox>();
            Boolean bln_next = false;

            ctlText_List.Add(txt_boxNo);

            foreach (TextBox ctl in ctlText_List)
            {
                if (ctl.Enabled)
                {
                    if (bln_next)
                    {
                        return ctl;
                    }

                    if (ctl_current == ctl)
                    {
                        bln_next = true;
                    }
                }
            }

            return null;
        }

        private void txt_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Shows str_msg on the form. utype 0 (message), 1 (warning) and 2 (error) each set their
        /// own color; any other value changes only the text and keeps the previous color.
        /// </summary>
        public void opInfo(string str_msg, int utype)
        {
            lab_product_msg.Text = str_msg;
            switch (utype)
            {
                case 0: //Message
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#008B45");
                    break;
                case 1: //warnning
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000080");
                    break;
                case 2: //error
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF0000");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts over for a new box: clears the remembered id, the field and the count.
        /// </summary>
        private void btn_clearBoxNo_Click(object sender, EventArgs e)
        {
            int_InnerBoxId = 0;
            txt_boxNo.Text = "";
            txt_boxNo.Focus();

            setSumInfo("");
        }

        /// <summary>
        /// A null tab can occur while the tab control changes, so the handler exits early then.
        /// </summary>
        private void tabCtl_menu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabCtl_menu.SelectedTab == null)
            {
                return;
            }
            string site;
            site = (this.tabCtl_menu.SelectedTab.Name);

            // The match uses the lower-cased page name. tabPage_in selects ship-out (1) and
            // tabPage_out selects undo (0); an unknown name keeps the current mode but still
            // resets the count.
            switch (site.ToLower().Trim())
            {
                case "tabpage_in":
                    int_packType = 1;
                    label_title.Text = "产品出库中";
                    label_title.ForeColor = Color.Blue;

                    txt_boxNo.Text = "";
                    txt_boxNo.Focus();
                    break;
                case "tabpage_out":
                    int_packType = 0;
                    label_title.Text = "产品撤销出库";
                    label_title.ForeColor = Color.Red;

                    txt_boxNo.Text = "";
                    txt_boxNo.Focus();
                    break;
            }
            setSumInfo("");
        }

        /// <summary>
        /// Both branches search the container again instead of trusting int_InnerBoxId. Confirm
        /// therefore works even if Enter was never pressed in the box field.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_condition> conditionsList = new List<m_condition>();
                IList<m_packing_list> IList_m_packing_list = new List<m_packing_list>();

                if (txt_boxNo.Text.Trim() == "")
                {
                    Common_Fun.addMsg("包装箱号不能为空.", 1);
                    opInfo("包装箱号不能为空.", 1);
                    txt_boxNo.Focus();
                    txt_boxNo.SelectAll();
                    return;
                }

                TextBox nextCtl = null;
                nextCtl = lastCtl(this.ActiveControl);
                
                // Null from lastCtl means there is no further field to fill, so the update runs;
                // otherwise focus only moves on.
                if (nextCtl == null)
                {
                    //如果当前是出库
                    if (int_packType == 1)
                    {
                        CommonFun.HasFunRight("ContainerPacking_Save");

                        conditionsList = new List<m_condition>();
                        conditionsList.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));
                        IList<m_container> IList_m_container = objBll_container.GetList(conditionsList, "");
                        if (IList_m_container.Count == 0)
                        {
                            Common_Fun.addMsg("出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]不存在。", 1);
                            opInfo("出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]不存在。", 1);
                            txt_boxNo.Focus();
                            txt_boxNo.SelectAll();
                            return;
                        }
                        
                        // A non-empty creatorCK marks a box already shipped. The message repeats
                        // its stored createDateCK so the operator sees when that happened.
                        if (IList_m_container[0].creatorCK.Trim() != "")
                        {
                            Common_Fun.addMsg("出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ] 在 [" + IList_m_container[0].createDateCK.Trim() + " ]已经出库。", 1);
                            opInfo("出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ] 在 [" + IList_m_container[0].createDateCK.Trim() + " ]已经出库。", 1);
                            txt_boxNo.Focus();
                            txt_boxNo.SelectAll();
                            return;
                        }

                        int_InnerBoxId = IList_m_container[0].id;

                        // A new model carries only the id and the two outbound fields that
                        // UpdateOnlyCK writes; other container fields are left unset here.
                        m_container objmodel = new m_container();
                        objmodel.id = int_InnerBoxId;
                        objmodel.creatorCK = CommonValue.Global.OperaUser;
                        // The timestamp is stored as text in the "yyyy-MM-dd HH:mm:ss" pattern,
                        // matching the string createDateCK the duplicate check trims and prints.
                        objmodel.createDateCK = DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss");

                        this.objBll_container.UpdateOnlyCK(objmodel);

                        Common_Fun.addMsg("包装箱号[ " + txt_boxNo.Text.Trim() + " ] 出库完成。", 0);
                        opInfo("包装箱号[ " + txt_boxNo.Text.Trim() + " ] 出库完成。", 0);

                        // Clearing the field readies the next scan. The count label is not reset
                        // here and keeps showing the last box's total.
                        txt_boxNo.Text = "";
                        txt_boxNo.Focus();
                    }
                    else
                    {
                        CommonFun.HasFunRight("ContainerPacking_Delete");

                        conditionsList = new List<m_condition>();
                        conditionsList.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));
                        IList<m_container> IList_m_container = objBll_container.GetList(conditionsList, "");
                        if (IList_m_container.Count == 0)
                        {
                            Common_Fun.addMsg("撤销出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]不存在。", 1);
                            opInfo("撤销出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]不存在。", 1);
                            txt_boxNo.Focus();
                            txt_boxNo.SelectAll();
                            return;
                        }
                        
                        // Undo requires an existing mark. Both fields are then set to empty
                        // strings, which is exactly what the ship-out branch reads as not yet
                        // shipped, so a box can cycle between the two states.
                        if (IList_m_container[0].creatorCK.Trim() == "")
                        {
                            Common_Fun.addMsg("撤销出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]未出库。", 1);
                            opInfo("撤销出库失败: 包装箱号[ " + txt_boxNo.Text.Trim() + " ]未出库。", 1);
                            txt_boxNo.Focus();
                            txt_boxNo.SelectAll();
                            return;
                        }
                        
                        int_InnerBoxId = IList_m_container[0].id;

                        m_container objmodel = new m_container();
                        objmodel.id = int_InnerBoxId;
                        objmodel.creatorCK = "";
                        objmodel.createDateCK = "";

                        this.objBll_container.UpdateOnlyCK(objmodel);

                        Common_Fun.addMsg("包装箱号[ " + txt_boxNo.Text.Trim() + " ] 撤销出库。", 0);
                        opInfo("包装箱号[ " + txt_boxNo.Text.Trim() + " ] 撤销出库。", 0);

                        txt_boxNo.Text = "";
                        txt_boxNo.Focus();
                    }
                    return;
                }
                else
                {
                    nextCtl.Focus();
                    nextCtl.SelectAll();
                }
            }
            catch (Exception E)
            {
                Common_Fun.addMsg(E.Message.ToString(), 2);
                txt_boxNo.Focus();
                txt_boxNo.SelectAll();
                return;
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only the list and close buttons, the box field's KeyPress, the clear
        /// and confirm buttons and the tab change are wired; the other toolbar buttons and the
        /// daily-count label are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScanBoxCK));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsbtn_addnew = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_copyHead = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_save = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_delete = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_export = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_goTD = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.panel_product = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txt_boxNo = new System.Windows.Forms.TextBox();
            this.btn_clearBoxNo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label_box_innerQty = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lab_product_msg = new System.Windows.Forms.Label();
            this.label_title = new System.Windows.Forms.Label();
            this.tabCtl_menu = new System.Windows.Forms.TabControl();
            this.tabPage_in = new System.Windows.Forms.TabPage();
            this.label_today_CKboxQty = new System.Windows.Forms.Label();
            this.tabPage_out = new System.Windows.Forms.TabPage();
            this.toolStrip.SuspendLayout();
            this.panel_product.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabCtl_menu.SuspendLayout();
            this.tabPage_in.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_addnew,
            this.tlsbtn_copyHead,
            this.tlsbtn_save,
            this.tlsbtn_delete,
            this.tlsbtn_export,
            this.toolStripSeparator1,
            this.tlsbtn_goTD,
            this.tlsbtn_print,
            this.toolStripSeparator2,
            this.tlsbtn_close});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(888, 37);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "ToolStrip";
            // 
            // tlsbtn_addnew
            // 
            this.tlsbtn_addnew.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_addnew.Image")));
            this.tlsbtn_addnew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_addnew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_addnew.Name = "tlsbtn_addnew";
            this.tlsbtn_addnew.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_addnew.Text = "新建";
            this.tlsbtn_addnew.Visible = false;
            // 
            // tlsbtn_copyHead
            // 
            this.tlsbtn_copyHead.Image = global::Selnovia.Forms.Properties.Resources.edit_02;
            this.tlsbtn_copyHead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_copyHead.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_copyHead.Name = "tlsbtn_copyHead";
            this.tlsbtn_copyHead.Size = new System.Drawing.Size(50, 34);
            this.tlsbtn_copyHead.Text = "复制";
            this.tlsbtn_copyHead.Visible = false;
            // 
            // tlsbtn_save
            // 
            this.tlsbtn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tlsbtn_save.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_save.Image")));
            this.tlsbtn_save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_save.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_save.Name = "tlsbtn_save";
            this.tlsbtn_save.Size = new System.Drawing.Size(76, 34);
            this.tlsbtn_save.Text = "生成保存";
            this.tlsbtn_save.Visible = false;
            // 
            // tlsbtn_delete
            // 
            this.tlsbtn_delete.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_delete.Image")));
            this.tlsbtn_delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_delete.Name = "tlsbtn_delete";
            this.tlsbtn_delete.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_delete.Text = "删除";
            this.tlsbtn_delete.Visible = false;
            // 
            // tlsbtn_export
            // 
            this.tlsbtn_export.Image = global::Selnovia.Forms.Properties.Resources.Excel;
            this.tlsbtn_export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_export.Name = "tlsbtn_export";
            this.tlsbtn_export.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_export.Text = "导出";
            this.tlsbtn_export.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            this.toolStripSeparator1.Visible = false;
            // 
            // tlsbtn_goTD
            // 
            this.tlsbtn_goTD.AutoSize = false;
            this.tlsbtn_goTD.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlsbtn_goTD.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_goTD.Image")));
            this.tlsbtn_goTD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_goTD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_goTD.Name = "tlsbtn_goTD";
            this.tlsbtn_goTD.Size = new System.Drawing.Size(110, 42);
            this.tlsbtn_goTD.Text = "产品出库列表";
            this.tlsbtn_goTD.Click += new System.EventHandler(this.tlsbtn_goTD_Click);
            // 
            // tlsbtn_print
            // 
            this.tlsbtn_print.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_print.Image")));
            this.tlsbtn_print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_print.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_print.Name = "tlsbtn_print";
            this.tlsbtn_print.Size = new System.Drawing.Size(100, 34);
            this.tlsbtn_print.Text = "打印产品标签";
            this.tlsbtn_print.ToolTipText = "打印产品标签";
            this.tlsbtn_print.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.AutoSize = false;
            this.tlsbtn_close.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlsbtn_close.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_close.Image")));
            this.tlsbtn_close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Size = new System.Drawing.Size(80, 42);
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // panel_product
            // 
            this.panel_product.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_product.Controls.Add(this.panel3);
            this.panel_product.Controls.Add(this.label_box_innerQty);
            this.panel_product.Controls.Add(this.btn_OK);
            this.panel_product.Controls.Add(this.lab_product_msg);
            this.panel_product.Controls.Add(this.label_title);
            this.panel_product.Controls.Add(this.tabCtl_menu);
            this.panel_product.Location = new System.Drawing.Point(160, 65);
            this.panel_product.Name = "panel_product";
            this.panel_product.Size = new System.Drawing.Size(591, 336);
            this.panel_product.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txt_boxNo);
            this.panel3.Controls.Add(this.btn_clearBoxNo);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(30, 120);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(533, 50);
            this.panel3.TabIndex = 20;
            // 
            // txt_boxNo
            // 
            this.txt_boxNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_boxNo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_boxNo.Location = new System.Drawing.Point(125, 10);
            this.txt_boxNo.MaxLength = 30;
            this.txt_boxNo.Name = "txt_boxNo";
            this.txt_boxNo.Size = new System.Drawing.Size(305, 27);
            this.txt_boxNo.TabIndex = 0;
            this.txt_boxNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_boxNo_KeyPress);
            // 
            // btn_clearBoxNo
            // 
            this.btn_clearBoxNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_clearBoxNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_clearBoxNo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clearBoxNo.ForeColor = System.Drawing.Color.White;
            this.btn_clearBoxNo.Location = new System.Drawing.Point(437, 3);
            this.btn_clearBoxNo.Name = "btn_clearBoxNo";
            this.btn_clearBoxNo.Size = new System.Drawing.Size(90, 41);
            this.btn_clearBoxNo.TabIndex = 16;
            this.btn_clearBoxNo.TabStop = false;
            this.btn_clearBoxNo.Text = "换箱";
            this.btn_clearBoxNo.UseVisualStyleBackColor = false;
            this.btn_clearBoxNo.Click += new System.EventHandler(this.btn_clearBoxNo_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 31);
            this.label6.TabIndex = 15;
            this.label6.Text = "包装箱号:";
            // 
            // label_box_innerQty
            // 
            this.label_box_innerQty.BackColor = System.Drawing.SystemColors.Window;
            this.label_box_innerQty.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_box_innerQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_box_innerQty.Location = new System.Drawing.Point(26, 168);
            this.label_box_innerQty.Name = "label_box_innerQty";
            this.label_box_innerQty.Size = new System.Drawing.Size(267, 38);
            this.label_box_innerQty.TabIndex = 23;
            this.label_box_innerQty.Text = "箱内产品数量: [ 0 ]";
            this.label_box_innerQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Location = new System.Drawing.Point(30, 209);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(533, 49);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确认";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lab_product_msg
            // 
            this.lab_product_msg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lab_product_msg.ForeColor = System.Drawing.Color.Green;
            this.lab_product_msg.Location = new System.Drawing.Point(31, 265);
            this.lab_product_msg.Name = "lab_product_msg";
            this.lab_product_msg.Size = new System.Drawing.Size(531, 49);
            this.lab_product_msg.TabIndex = 18;
            this.lab_product_msg.Text = "就绪";
            this.lab_product_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_title
            // 
            this.label_title.BackColor = System.Drawing.Color.White;
            this.label_title.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_title.ForeColor = System.Drawing.Color.Blue;
            this.label_title.Location = new System.Drawing.Point(25, 64);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(272, 53);
            this.label_title.TabIndex = 22;
            this.label_title.Text = "产品出库中";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabCtl_menu
            // 
            this.tabCtl_menu.Controls.Add(this.tabPage_in);
            this.tabCtl_menu.Controls.Add(this.tabPage_out);
            this.tabCtl_menu.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabCtl_menu.Location = new System.Drawing.Point(11, 9);
            this.tabCtl_menu.Name = "tabCtl_menu";
            this.tabCtl_menu.SelectedIndex = 0;
            this.tabCtl_menu.Size = new System.Drawing.Size(568, 316);
            this.tabCtl_menu.TabIndex = 25;
            this.tabCtl_menu.TabStop = false;
            this.tabCtl_menu.SelectedIndexChanged += new System.EventHandler(this.tabCtl_menu_SelectedIndexChanged);
            // 
            // tabPage_in
            // 
            this.tabPage_in.Controls.Add(this.label_today_CKboxQty);
            this.tabPage_in.Location = new System.Drawing.Point(4, 36);
            this.tabPage_in.Name = "tabPage_in";
            this.tabPage_in.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_in.Size = new System.Drawing.Size(560, 276);
            this.tabPage_in.TabIndex = 0;
            this.tabPage_in.Text = "出库";
            this.tabPage_in.UseVisualStyleBackColor = true;
            // 
            // label_today_CKboxQty
            // 
            this.label_today_CKboxQty.BackColor = System.Drawing.SystemColors.Window;
            this.label_today_CKboxQty.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_today_CKboxQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_today_CKboxQty.Location = new System.Drawing.Point(314, 37);
            this.label_today_CKboxQty.Name = "label_today_CKboxQty";
            this.label_today_CKboxQty.Size = new System.Drawing.Size(240, 38);
            this.label_today_CKboxQty.TabIndex = 24;
            this.label_today_CKboxQty.Text = "今日出库箱数: [ 0 ]";
            this.label_today_CKboxQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_today_CKboxQty.Visible = false;
            // 
            // tabPage_out
            // 
            this.tabPage_out.Location = new System.Drawing.Point(4, 36);
            this.tabPage_out.Name = "tabPage_out";
            this.tabPage_out.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_out.Size = new System.Drawing.Size(560, 276);
            this.tabPage_out.TabIndex = 1;
            this.tabPage_out.Text = "撤销出库";
            this.tabPage_out.UseVisualStyleBackColor = true;
            // 
            // frmScanBoxCK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 574);
            this.Controls.Add(this.panel_product);
            this.Controls.Add(this.toolStrip);
            this.MinimumSize = new System.Drawing.Size(904, 612);
            this.Name = "frmScanBoxCK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扫描出库";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_product.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabCtl_menu.ResumeLayout(false);
            this.tabPage_in.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
