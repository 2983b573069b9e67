/*
 * Lets a user pick a user group, shows every function as a checkable tree with that group's
 * current rights checked, and saves the checked set back as the group's rights. The tree is
 * rebuilt for the selected group id on load and on each change of the combo. A check by the user
 * cascades down to all descendants and, when checking, up to every ancestor. Save walks the whole
 * tree and passes the names of all checked nodes to UpdateBatch for that group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_system.funRight
{
    /// <summary>
    /// 权限设置:按用户组勾选功能树(tb_sysfun),保存到tb_user_group_fun
    /// </summary>
    public partial class funRight : Form
    {
        bll_sysfun objBll_sysfun = new bll_sysfun();
        bll_userGroupFun objBll_userGroupFun = new bll_userGroupFun();

        public funRight()
        {
            InitializeComponent();
        }

        #region Form Load
        private void funRight_Load(object sender, EventArgs e)
        {
            try
            {
                // The user groups are the dictionary rows of utype userGroup; their id is the
                // dictionaryId that users and rights carry.
                IList<m_condition> ilstCon = new List<m_condition>();
                ilstCon.Add(new m_condition("utype", "userGroup"));
                // SelectedValue then yields the row's id column, which both LoadFunTree and Save
                // convert to the group id.
                combo_userGroup.DisplayMember = "uname";
                combo_userGroup.ValueMember = "id";
                combo_userGroup.DataSource = new bll_dictionary().GetList(ilstCon, " order by orderBy");
                LoadFunTree();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 加载功能树
        private void LoadFunTree()
        {
            // The tree is cleared before any early return, so an empty group list or a null table
            // leaves an empty tree rather than the previous group's checks.
            tv_fun.Nodes.Clear();
            if (combo_userGroup.SelectedValue == null)
            {
                return;
            }
            int int_groupId = DBConvert.ToInt32(combo_userGroup.SelectedValue);
            // Every function row, with ucheck 1 where the group holds the code.
            DataTable dt = objBll_sysfun.GetUserGroupFunTable(new List<m_condition>(), " order by orderby", int_groupId);
            if (dt == null)
            {
                return;
            }
            CommonMenuFun.getFunCodeTree(tv_fun, null, "0", true, dt);
            // The tree is fully expanded so that checked entries at any depth are visible.
            tv_fun.ExpandAll();
        }

        private void combo_userGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadFunTree();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 勾选
        private void tv_fun_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only a click by the user cascades; the checks set here raise this event again with
            // TreeViewAction.Unknown and stop at this test.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            // Unchecking also cascades down, but ancestors are left as they are. Example: checking
            // a leaf under A > B checks B and A; unchecking that leaf afterwards leaves A and B
            // checked.
            SetChildChecked(e.Node, e.Node.Checked);
            // A checked entry needs its folders checked too, or the left menu never reaches it.
            if (e.Node.Checked)
            {
                for (TreeNode node = e.Node.Parent; node != null; node = node.Parent)
                {
                    node.Checked = true;
                }
            }
        }

        private void SetChildChecked(TreeNode obj_node, bool bool_checked)
        {
            // Recursing into each child's Nodes reaches every descendant, not only the direct
            // children.
            foreach (TreeNode node in obj_node.Nodes)
            {
                node.Checked = bool_checked;
                SetChildChecked(node, bool_checked);
            }
        }
        #endregion

        #region 保存
        private void GetCheckedFun(TreeNodeCollection obj_nodes, IList<m_userGroupFun> ilst_fun, int int_groupId)
        {
            // Walks in pre-order and visits children whether or not their parent is checked, so a
            // checked entry under an unchecked folder is still collected. Folder nodes that are
            // checked are collected as well, with node.Name as the funCode.
            foreach (TreeNode node in obj_nodes)
            {
                if (node.Checked)
                {
                    m_userGroupFun objInfo = new m_userGroupFun();
                    objInfo.dictionaryId = int_groupId;
                    objInfo.funCode = node.Name;
                    ilst_fun.Add(objInfo);
                }
                GetCheckedFun(node.Nodes, ilst_fun, int_groupId);
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is null when no user group is loaded.
                if (combo_userGroup.SelectedValue == null)
                {
                    Common_Fun.addMsg("请选择用户组!", 1, true);
                    return;
                }
                int int_groupId = DBConvert.ToInt32(combo_userGroup.SelectedValue);
                IList<m_userGroupFun> ilst_fun = new List<m_userGroupFun>();
                // When nothing is checked, the list stays empty and is still passed on as the
                // group's whole set.
                GetCheckedFun(tv_fun.Nodes, ilst_fun, int_groupId);

                // The group's rights are replaced as a whole; its users get them at their next
                // login.
                objBll_userGroupFun.UpdateBatch(ilst_fun, int_groupId);
                Common_Fun.addMsg("用户组 " + combo_userGroup.Text + " 的权限已保存,重新登录后生效.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion
    }
}
