/*
 * Static helpers shared by the forms. Recursive walks over a control tree clear text or add focus
 * highlighting, form inputs become query conditions, and a panel can be placed beside an anchor
 * control. Other helpers show messages, open child forms in the main window, load the current
 * user's menu and let a borderless form be dragged. Several helpers read process-wide state from
 * Global, so the main form and the logged-in user must be set before OpenWindows or GetMenuList
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Model.common;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms.cmn_fun
{
    /// <summary>
    /// 窗体通用函数
    /// </summary>
    public static class CommonFormsFun
    {
        /// <summary>
        /// 主窗体(消息窗口按它定位)
        /// </summary>
        public static Form FrmMain
        {
            get { return Global.frmMain; }
        }

        /// <summary>
        /// 清空容器内指定类型的控件(类型全名,如 System.Windows.Forms.TextBox)
        /// </summary>
        public static void ClearForm(Control container, List<string> controlTypeNames)
        {
            foreach (Control c in container.Controls)
            {
                // Matching is by exact runtime type name, so subclasses of a listed type are not
                // cleared; children are still walked whether or not their parent matched.
                if (controlTypeNames.Contains(c.GetType().ToString()))
                {
                    c.Text = "";
                }
                if (c.HasChildren)
                {
                    ClearForm(c, controlTypeNames);
                }
            }
        }

        /// <summary>
        /// 由窗体输入生成查询条件,值为空的条件不加入
        /// </summary>
        public static IList<m_condition> GetConditionByForm(IList<m_conditionByForm> ilstConditionByForm)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            foreach (m_conditionByForm con in ilstConditionByForm)
            {
                // A value whose text is blank after trimming adds no condition, e.g. "   " is
                // skipped; the remaining conditions keep the input order.
                if (DBConvert.ToString(con.value).Trim() == "")
                {
                    continue;
                }
                // Strings are stored trimmed (" A01 " becomes "A01"); other types pass through
                // unchanged.
                object obj_value = con.value is string ? ((string)con.value).Trim() : con.value;
                ilst_condition.Add(new m_condition(con.key, obj_value, con.type));
            }
            return ilst_condition;
        }

        /// <summary>
        /// 把面板放到参照控件的右上角(isLeft为true时放在左上角)
        /// </summary>
        public static void setLocation(Control ctl_panel, Control ctl_anchor, bool isLeft)
        {
            Point point = ctl_anchor.Location;
            // When the two controls sit in different containers, the anchor's location is mapped
            // through screen coordinates into the panel's parent.
            if (ctl_panel.Parent != null && ctl_anchor.Parent != null && ctl_panel.Parent != ctl_anchor.Parent)
            {
                point = ctl_panel.Parent.PointToClient(ctl_anchor.Parent.PointToScreen(point));
            }
            // Right mode puts the panel's right edge 20 pixels inside the anchor's: anchor X=100,
            // width 300 and panel width 150 give 230; left mode uses anchor X plus 2.
            int int_x = isLeft ? point.X + 2 : point.X + ctl_anchor.Width - ctl_panel.Width - 20;
            // A negative X, e.g. a 200-wide panel on a 100-wide anchor at X=10 giving -110, is
            // clamped to 0.
            ctl_panel.Location = new Point(Math.Max(0, int_x), point.Y + 2);
        }

        /// <summary>
        /// 文本框获得焦点时全选、变色,失去焦点时还原
        /// </summary>
        public static void SetTextBoxFocusFunction(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Unlike ClearForm this uses 'is', so TextBox subclasses are included.
                if (c is TextBox)
                {
                    // Each call adds new handlers, so calling it twice on the same controls runs
                    // them twice; Leave resets to the system window colour, not to any earlier
                    // colour.
                    c.Enter += (sender, e) => { ((TextBox)sender).BackColor = Color.LightYellow; ((TextBox)sender).SelectAll(); };
                    c.Leave += (sender, e) => { ((TextBox)sender).BackColor = SystemColors.Window; };
                }
                if (c.HasChildren)
                {
                    SetTextBoxFocusFunction(c.Controls);
                }
            }
        }

        /// <summary>
        /// 弹出消息框,type: 0 提示 1 警告 2/3 错误
        /// </summary>
        public static void MsgBox(string str_msg, string str_title, int int_type)
        {
            // Type 2 and above show the error icon, 1 the warning icon, and anything else,
            // including negatives, the information icon.
            MessageBox.Show(str_msg, str_title, MessageBoxButtons.OK, int_type >= 2 ? MessageBoxIcon.Error : (int_type == 1 ? MessageBoxIcon.Warning : MessageBoxIcon.Information));
        }

        /// <summary>
        /// 在消息面板中显示错误信息
        /// </summary>
        public static void AddMessage(string str_msg)
        {
            Common_Fun.addMsg(str_msg, 2);
        }

        /// <summary>
        /// 在主窗体中打开子窗体
        /// </summary>
        public static void OpenWindows(Form frm)
        {
            // The child form's Text becomes its title, so set it before calling.
            Common_Fun.OpenFormNone(frm, frm.Text, Global.frmMain);
        }

        /// <summary>
        /// 当前用户的菜单(tb_sysfun)
        /// </summary>
        public static DataTable GetMenuList()
        {
            IList<m_condition> conditionlist = new List<m_condition>();
            conditionlist.Add(new m_condition("type", "0,1", "in"));
            conditionlist.Add(new m_condition("ucheck", "1"));
            // Returns entries with ucheck 1 and type 0 or 1, sorted by orderby, for the logged-in
            // user's dictionaryId.
            return new bll_sysfun().GetUserGroupFunTable(conditionlist, " order by orderby", Global.objModelUser.dictionaryId);
        }

        /// <summary>
        /// 按住鼠标左键可拖动无边框窗体
        /// </summary>
        public static void EnableControlMove(Form frm)
        {
            Point point_down = Point.Empty;
            frm.MouseDown += (sender, e) => { if (e.Button == MouseButtons.Left) point_down = e.Location; };
            frm.MouseMove += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Moving the form by the pointer's offset from the press point keeps the grab
                    // point under the cursor: pressed at (10,10), pointer at (15,12) shifts the
                    // form 5 right and 2 down. Only presses on the form surface drag it, since
                    // child controls get their own mouse events.
                    frm.Location = new Point(frm.Left + e.X - point_down.X, frm.Top + e.Y - point_down.Y);
                }
            };
        }

        /// <summary>
        /// 消息显示方式:true 弹出窗口,false 消息面板
        /// </summary>
        public static void SetMessageShowStyle(bool isPopForMessage)
        {
            CommonValue.LocalSetting.isPopForMessage = isPopForMessage;
        }
    }
}
