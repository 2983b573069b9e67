/*
 * Builds a navigation menu from the menu DataTable and hosts an HTML message panel below it. The
 * Load event fills DtMenu, and CreateLeftMenu, which needs that table filled, adds one button per
 * permitted child row to the upper split panel and clicks the last one added. ButtonClick docks
 * the buttons above and below the clicked one and calls GetList, which fills either the list view
 * or the tree view with the children of that button's id. Clicking an item looks up a delegate by
 * the item's funCode in CommonMethodList and invokes it. In the lower panel a WebBrowser loads
 * msgbox.html, webBrowser_contentAddRow prepends message rows with copy and detail click handlers,
 * and time_flash toggles the page title's class a few times to draw attention.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Forms.cmn_fun;
using System.Text.RegularExpressions;

namespace Selnovia.Forms.cmn_controls
{
    public partial class leftMenu : UserControl
    {
        //子节点
        public DataTable DtMenu = new DataTable();
        //消息框闪烁判断变量
        int FlashIndex = 0;

        /// <summary>
        /// WebBrowserContentLoad must run after InitializeComponent because it uses wb_message; the
        /// page loads asynchronously and is wired up later in DocumentCompleted.
        /// </summary>
        public leftMenu()
        {
            InitializeComponent();
            //初使化消息框
            WebBrowserContentLoad();
        }

        /// <summary>
        /// 左侧菜单窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftMenu_Load(object sender, EventArgs e)
        {
            // If GetMenuList throws, the error text is shown and DtMenu keeps the empty table from
            // its field initializer.
            try
            {
                //查询菜单
                DtMenu = CommonFormsFun.GetMenuList();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 菜单button事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick(object sender, EventArgs e)
        {
            // The sender must be a Button whose Tag is set, since Tag.ToString() is called;
            // CreateLeftMenu also calls this directly with a null EventArgs, which is never read.
            Button btn = (Button)sender;
            int BtnIndex = btn.TabIndex; 

            // Buttons with TabIndex up to the clicked one dock at the top and later ones at the
            // bottom, so the menu shows between them. Example: buttons 0, 1 and 2 with button 1
            // clicked leaves 0 and 1 on top and 2 at the bottom. BringToFront runs only when a
            // button's dock changes, which reorders docking.
            foreach (Control ctl in spc.Panel1.Controls)
            {
                if (ctl is Button)
                {
                    Button thisBtn = (Button)ctl;

                    if (thisBtn.TabIndex > BtnIndex)
                    {
                        if (thisBtn.Dock != DockStyle.Bottom)
                        {
                            thisBtn.Dock = DockStyle.Bottom;
                            thisBtn.BringToFront();
                        }
                    }
                    else
                    {
                        if (thisBtn.Dock != DockStyle.Top)
                        {
                            thisBtn.Dock = DockStyle.Top;
                            thisBtn.BringToFront();
                        }

                    }

                }

            }

            // The button's Name holds the row id used as the parent id, and its Tag holds the row
            // type.
            GetList(btn.Name, btn.Tag.ToString());
        }

        /// <summary>
        /// 生成左侧菜单
        /// </summary>
        /// <param name="str_parentId"></param>
        public void CreateLeftMenu(string str_parentId)
        {

            //查询子节点
            DataRow[] DtRow = DtMenu.Select("parentId='" + str_parentId + "'");

            // The loop walks the rows from last to first, and each button's TabIndex records its
            // row position i, which ButtonClick compares to split the buttons above and below.
            for (int i = DtRow.Length - 1; i >= 0; i--)
            {
                //菜单权限
                if (!CommonFun.CheckFunRight(DtRow[i]["funCode"].ToString()))
                {
                    // A row the user has no right to gets no button, but later rows keep their own
                    // i, so TabIndex values can have gaps; ButtonClick only compares them.
                    continue;
                }

                Button Menubtn = new Button();
                Menubtn.BackColor = Color.FromName("#BDBDBD");
                // Image.FromFile resolves this relative path against the process's current
                // directory and throws if the file is not there.
                Menubtn.BackgroundImage = Image.FromFile("images/FrameCaption3.bmp");
                Menubtn.BackgroundImageLayout = ImageLayout.Stretch;
                Menubtn.Dock = DockStyle.Top;
                Menubtn.Text = DtRow[i]["displayText"].ToString();
                Menubtn.Name = DtRow[i]["id"].ToString();
                Menubtn.TabIndex = i;
                // The row type stored here is read back by GetList: "0" for a list menu, "1" for a
                // tree menu.
                Menubtn.Tag = DtRow[i]["type"].ToString();
                Menubtn.Click += new EventHandler(ButtonClick);
                Menubtn.FlatStyle = FlatStyle.Popup;
                spc.Panel1.Controls.Add(Menubtn);
            }

            // Panel1 always holds the designer's list and tree views, so Count - 1 is valid; the
            // default button is taken only when the last control is a button, so no click happens
            // if no buttons were added.
            Button btnDefault = null;
            if (spc.Panel1.Controls[spc.Panel1.Controls.Count - 1] is Button)
            {
                btnDefault = (spc.Panel1.Controls[spc.Panel1.Controls.Count - 1] as Button);
            }
            if (btnDefault != null)
            {
                ButtonClick(btnDefault, null);
            }
        }

        /// <summary>
        /// 通过不同类型来实体菜单
        /// </summary>
        /// <param name="str_parentId">父节点ID</param>
        /// <param name="str_type">菜单类型(list or tree)</param>
        private void GetList(string str_parentId, string str_type)
        {
            // Any type other than "0" or "1" shows an error box and leaves the current view as it
            // was.
            if (str_type == "0")
            {
                //列表菜单
                CreateListItems(str_parentId);
            }
            else if (str_type == "1")
            {
                //树形菜单
                CreateTreeItems(str_parentId);
            }
            else
            {
                MessageBox.Show("错误");
            }
        }

        /// <summary>
        /// 生成列表菜单
        /// </summary>
        /// <param name="str_parentId"></param>
        private void CreateListItems(string str_parentId)
        {
            //查询子节点
            DataRow[] DtRow = DtMenu.Select("parentId='" + str_parentId + "'");
            //设置lv_menu显示
            lv_menu.Visible = true;
            // Only one of the two views is visible at a time; the tree view starts hidden from the
            // designer.
            tv_menu.Visible = false;

            // Items from the previously selected button are cleared before the new children are
            // added.
            lv_menu.Items.Clear();

            foreach (DataRow row in DtRow)
            {
                if (!CommonFun.CheckFunRight(row["funCode"].ToString()))
                {
                    continue;
                }

                ListViewItem Item = new ListViewItem();
                Item.Text = row["displayText"].ToString();
                // The item's Name holds funCode, which lv_menu_MouseClick uses to find the method
                // to run.
                Item.Name = row["funCode"].ToString();
                Item.ImageIndex = 0;
                lv_menu.Items.Add(Item);
            }
            // Moving the Fill-docked view to the front of the z-order makes it lay out last, so it
            // fills only the space the docked buttons leave.
            lv_menu.BringToFront();
        }

        /// <summary>
        /// 生成树形结构菜单
        /// </summary>
        /// <param name="str_parentId"></param>
        private void CreateTreeItems(string str_parentId)
        {
            //设置tv_menu显示
            lv_menu.Visible = false;
            tv_menu.Visible = true;

            tv_menu.Nodes.Clear();
            // The tree is rebuilt from scratch for the chosen parent id, recursing through all
            // descendants.
            MakeTreeItems(str_parentId, tv_menu.Nodes);
            // ExpandAll raises AfterExpand, whose handler gives expanded nodes image 3.
            tv_menu.ExpandAll();

            if (tv_menu.Nodes.Count > 0)
            {
                // The first top-level node is selected only when at least one node was added.
                tv_menu.SelectedNode = tv_menu.Nodes[0];
            }
            tv_menu.BringToFront();
        }

        /// <summary>
        /// 递归生成树型菜单
        /// </summary>
        /// <param name="str_parentId">父节点</param>
        /// <param name="tn_collection">所有节点</param>
        private void MakeTreeItems(string str_parentId, TreeNodeCollection tn_collection)
        {
            //查询子节点
            DataRow[] DtRow = DtMenu.Select("parentId='" + str_parentId + "'");

            foreach (DataRow row in DtRow)
            {
                // A row without permission is skipped together with its whole subtree, because
                // recursion happens only below nodes that were added.
                if (!CommonFun.CheckFunRight(row["funCode"].ToString()))
                {
                    continue;
                }
                TreeNode Node = new TreeNode();
                Node.Text = row["displayText"].ToString();
                // The node's Name holds funCode, used by tv_menu_NodeMouseClick to find the method
                // to run.
                Node.Name = row["funCode"].ToString();
                Node.ImageIndex = 0;
                tn_collection.Add(Node);

                // Recursion happens only when the row has children in DtMenu, so leaf nodes get no
                // second lookup.
                if (DtMenu.Select("parentId='" + row["Id"].ToString() + "'").Length > 0)
                {
                    //获取子节点
                    MakeTreeItems(row["Id"].ToString(), Node.Nodes);
                }

            }
        }

        /// <summary>
        /// 树菜单：折叠节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_menu_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Setting both indexes keeps a collapsed node's icon from changing when it is
            // selected.
            e.Node.SelectedImageIndex = 2;
            e.Node.ImageIndex = 2;
        }

        /// <summary>
        /// 树菜单：展开节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_menu_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Same as collapse, but expanded nodes use image 3 of img_tree.
            e.Node.SelectedImageIndex = 3;
            e.Node.ImageIndex = 3;
        }
       
        /// <summary>
        /// 列表菜单：点击节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_menu_MouseClick(object sender, MouseEventArgs e)
        {
            // A click that leaves no item selected does nothing.
            if (lv_menu.SelectedIndices.Count > 0)
            {

                // The lookup key is the item's funCode; a null result means no method is
                // registered and nothing runs. A found delegate is cast to
                // SelnoviaDelegate.InvokeMethod.
                Delegate mi = CommonMethodList.GetMethod(lv_menu.SelectedItems[0].Name);
                if (mi != null)
                {
                    ((SelnoviaDelegate.InvokeMethod)mi)();
                }

                // Every icon is reset to 0 and then the clicked item gets 1, so only the last
                // clicked item shows the open icon; this runs after the invoked method returns.
                foreach (ListViewItem item in lv_menu.Items)
                {
                    item.ImageIndex = 0;
                }

                lv_menu.SelectedItems[0].ImageIndex = 1;
            }
        }

        /// <summary>
        /// 树菜单：点击节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // This runs for any mouse button and for nodes with children alike, since neither
            // e.Button nor child nodes are checked.
            Delegate mi = CommonMethodList.GetMethod(e.Node.Name);
            if (mi != null)
            {
                ((SelnoviaDelegate.InvokeMethod)mi)();
            }
        }

        /// <summary>
        /// 载入要显示的HTML
        /// </summary>
        public void WebBrowserContentLoad()
        {
            //载入要显示的HTML
            try
            {
                // Navigate returns before the page loads. Removing the handler before adding it
                // keeps exactly one subscription when this method runs again from the clear
                // button. Any exception here is swallowed.
                wb_message.Navigate(Application.StartupPath + "\\cmn_web\\msgbox.html");
                wb_message.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(wb_message_DocumentCompleted);
                wb_message.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_message_DocumentCompleted);
            }
            catch (Exception)
            {
            }
        }

        private void wb_message_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire before the whole document is ready, so binding waits for
            // the Complete state.
            if (wb_message.ReadyState != WebBrowserReadyState.Complete)
            {
                return;
            }

            // Each reload creates new page elements, so the clear button's handler is bound again
            // on every load; the page must contain an element with id "clearAll".
            wb_message.Document.GetElementById("clearAll").Click += new HtmlElementEventHandler(webBrowser_clear);

        }

        /// <summary>
        /// 清除消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void webBrowser_clear(object sender, HtmlElementEventArgs e)
        {
            // Clearing reloads msgbox.html, which drops every added row.
            WebBrowserContentLoad();

        }

        /// <summary>
        /// 向HTML中增加一条数据行
        /// </summary>
        /// <param name="str_msg"></param>
        public void webBrowser_contentAddRow(string str_msg)
        {

            // Messages that arrive while the page is still loading are dropped, not queued.
            if (wb_message.ReadyState != WebBrowserReadyState.Complete)
            {
                return;
            }

            HtmlDocument doc = wb_message.Document;
            if (doc == null || doc.Body.All.Count <= 0)
            {
                return;
            }

            HtmlElement elt = doc.CreateElement("div");
            string str_row = "";

            //根据已有的行，判断当前插入行的CSS类名
            HtmlElementCollection elts_msg_row = doc.All.GetElementsByName("msg_row");
            string cssClass = "c_msg_row2";
            // The row style alternates with the number of existing rows: 0 rows gives c_msg_row1,
            // 1 row gives c_msg_row2, 2 rows gives c_msg_row1 again.
            cssClass = elts_msg_row.Count % 2 == 0 ? "c_msg_row1" : "c_msg_row2";

            //格式化HTML标签
            str_row =
                        "\r\n" +
                        "                         <div name='msg_row' class='$rowCss$'>\r\n" +
                        "                            <table width='100%' cellpadding='0' cellspacing='0'>\r\n" +
                        "                             <tr>\r\n" +
                        "                                <td width='20px' align='left'><div  name='btn_copyData' class='c_copy' title='复制'><img src='$img_copy$' width='15' height='14'/></div></td>\r\n" +
                        "                                <td width='60px' align='center'><div name='create_time'>$create_time$</div></td>\r\n" +
                        "                                <td align='left'><div name='msg_content' class='c_warning' showText=\"$msg_showcontent$\" title='点击查看全部'>$msg_content$</div></td>\r\n" +
                        "                             </tr>\r\n" +
                        "                           </table>\r\n" +
                        "                         </div>";

            //数据赋值
            str_row = str_row.Replace("$rowCss$", cssClass);
            str_row = str_row.Replace("$create_time$", DateTime.Now.ToString("HH:mm:ss"));
            str_row = str_row.Replace("$img_copy$", Application.StartupPath + "\\cmn_web\\images\\message\\copy.gif");

            // The shown text has the "@##@" markers removed and HTML tags stripped, then is cut to
            // 65 width units by CutByteString.
            str_row = str_row.Replace("$msg_content$", CutByteString(Regex.Replace(str_msg.Replace("@##@", ""), "<[^>]*>", ""), 65));
            // The full text for the showText attribute turns "@##@" into line breaks and double
            // quotes into single quotes so it stays inside the double-quoted attribute.
            str_row = str_row.Replace("$msg_showcontent$", Regex.Replace(str_msg.Replace("@##@", "\r\n").Replace("\"", "'"), "<[^>]*>", ""));

            //插入一行消息框
            HtmlElement div = doc.CreateElement("div");
            // The template is parsed into elements here, so the named copy and content elements
            // can be found by name.
            div.InnerHtml = str_row;

            //绑定对应事件
            HtmlElementsEventBind(div.All.GetElementsByName("msg_row"));

            elt.AppendChild(div);
            // Inserting at the start of the "content" element puts the newest message on top.
            doc.GetElementById("content").InsertAdjacentElement(HtmlElementInsertionOrientation.AfterBegin, elt);

            // A running flash is not restarted; a new message during flashing just lets the
            // current cycle finish.
            if (!time_flash.Enabled)
            {
                time_flash.Enabled = true;
            }
        }

        /// <summary>
        /// 为elements绑定事件
        /// </summary>
        /// <param name="_elts_msg_row"></param>
        private void HtmlElementsEventBind(HtmlElementCollection _elts_msg_row)
        {
            HtmlElementCollection elts = _elts_msg_row;
            if (elts == null) return;

            foreach (HtmlElement elt in elts)
            {
                // Each row must contain both named elements, since the first match is indexed
                // without a check.
                elt.All.GetElementsByName("btn_copyData")[0].Click += new HtmlElementEventHandler(elts_copyData_Click);
                elt.All.GetElementsByName("msg_content")[0].Click += new HtmlElementEventHandler(elts_showDetail_Click);
            }

        }

        /// <summary>
        /// 点击复制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void elts_copyData_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement elt = (HtmlElement)sender;
            // The sender is the copy div: its parent is the table cell and the cell's parent is
            // the row, where the matching msg_content holds the full text in showText.
            Clipboard.SetDataObject(elt.Parent.Parent.All.GetElementsByName("msg_content")[0].GetAttribute("showText"));

            MessageBox.Show("复制成功");
        }

        private void elts_showDetail_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement elt = (HtmlElement)sender;
            // Same parent path as the copy handler; the detail box shows the untruncated text.
            MessageBox.Show(elt.Parent.Parent.All.GetElementsByName("msg_content")[0].GetAttribute("showText"), "消息框");

        }


        private void time_flash_Tick(object sender, EventArgs e)
        {
            // Even counts set titleColor2 and odd counts set titleColor1. Trace: counts 0 to 5
            // give 2, 1, 2, 1, 2, 1, so a flash lasts six ticks of 300 ms and ends on titleColor1.
            if (FlashIndex % 2 == 0)
            {
                wb_message.Document.GetElementById("title").SetAttribute("ClassName", "titleColor2");

            }
            else
            {

                wb_message.Document.GetElementById("title").SetAttribute("ClassName", "titleColor1");

            }
            // At count 5 the timer stops and the counter resets, ready for the next message.
            if (FlashIndex > 4)
            {
                time_flash.Enabled = false;
                FlashIndex = 0;
            }
            else
            {
                FlashIndex++;
            }

        }

        public static String CutByteString(String str, int len)
        {
            String result = string.Empty;
            if (String.IsNullOrEmpty(str))
            {
                return result;
            }
            else
            {
                // The quick check uses the system default encoding; the loop below uses its own
                // count, where a character above 255 counts 2 and any other counts 1.
                int byteLen = System.Text.Encoding.Default.GetByteCount(str);
                int charLen = str.Length;
                int byteCount = 0, pos = 0;
                if (byteLen > len)
                {
                    char[] ch = str.ToCharArray();
                    for (int i = 0; i < charLen; i++)
                    {
                        if (Convert.ToInt32(ch[i]) > byte.MaxValue)
                        {
                            byteCount += 2;
                        }
                        else
                        {
                            byteCount++;
                        }
                        // Example with len 65 and 40 wide characters: after 32 characters the
                        // count is 64, the 33rd makes 66 > 65, so pos is 32 and the result is 32
                        // characters plus "...".
                        if (byteCount > len)
                        {
                            pos = i;
                            break;
                        }
                        // When the count lands exactly on len, the current character is kept.
                        if (byteCount == len)
                        {
                            pos = i + 1;
                            break;
                        }
                    }

                    // pos stays 0 if the loop never reaches len or the first character alone
                    // exceeds it; the whole string is then returned with no "...".
                    if (pos > 0)
                    {
                        result = str.Substring(0, pos) + "...";
                    }
                    else
                    {
                        result = str;
                    }
                    return result;
                }
                else
                {
                    return str;
                }
            }
        }




    }
}
