/*
 * Maintains dictionary items, grouped by type in a tree on the left, with an edit panel on the
 * right. LoadTree reads every item and builds one root per type, the four known types first and
 * then any other utype found. It puts each type's items under its root and can then reselect a
 * given type and item. Selecting a node sets str_utype from the node's Tag, and for item nodes it
 * loads the item into the form and into int_Id. New, save, delete and refresh all work from these
 * two fields, and save, delete and refresh rebuild the tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_basic
{
    /// <summary>
    /// 数据字典: 左边按类型分组的字典树, 右边编辑选中的字典项
    /// </summary>
    public partial class frmDictionary : BaseForm
    {
        bll_dictionary ObjBLL = new bll_dictionary();
        /// <summary>
        /// 当前字典项id, 0 为新增
        /// </summary>
        private int int_Id = 0;
        /// <summary>
        /// 当前选中的字典类型
        /// </summary>
        private string str_utype = "";

        /// <summary>
        /// 字典类型及显示名称; 其他类型按 utype 原样显示
        /// </summary>
        private static readonly string[,] arr_typeName = new string[,] {
            { "goodsType", "商品类别" },
            { "customerType", "客户类型" },
            { "customerArea", "客户区域" },
            { "userGroup", "用户组" } };

        public frmDictionary()
        {
            InitializeComponent();
        }

        private void frmDictionary_Load(object sender, EventArgs e)
        {
            try
            {
                // Builds the tree with an empty type and id 0 to reselect.
                LoadTree("", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private string GetTypeName(string utype)
        {
            // Matching ignores case, so customertype gives 客户类型, while a type missing from the
            // table is returned unchanged as its own label.
            for (int i = 0; i < arr_typeName.GetLength(0); i++)
            {
                if (arr_typeName[i, 0].ToLower() == utype.ToLower())
                {
                    return arr_typeName[i, 1];
                }
            }
            return utype;
        }

        /// <summary>
        /// 重建字典树: 每个类型一个根节点 (Name 为空, Tag 为 utype), 其下为该类型的字典项 (Name 为 id);
        /// 然后选中 utype 下的 id 项 (id 为 0 时选中类型根节点)
        /// </summary>
        private void LoadTree(string utype, int id)
        {
            // A null condition reads items of all types in one query, sorted by type, order and
            // id.
            DataTable dt = ObjBLL.dictionary_GetTree(null, " order by utype,orderBy,id");
            List<string> ilst_type = new List<string>();
            // The known types are listed first, so their roots appear in this fixed order even
            // when they have no items. Other utypes follow in query order.
            for (int i = 0; i < arr_typeName.GetLength(0); i++)
            {
                ilst_type.Add(arr_typeName[i, 0]);
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Contains is case-sensitive, so a utype that differs from a known one only in
                // case gets a root of its own.
                if (!ilst_type.Contains(DBConvert.ToString(dr["utype"])))
                {
                    ilst_type.Add(DBConvert.ToString(dr["utype"]));
                }
            }

            // BeginUpdate holds off repainting while every node is removed and rebuilt.
            tv_dictionary.BeginUpdate();
            tv_dictionary.Nodes.Clear();
            foreach (string str_type in ilst_type)
            {
                TreeNode node = new TreeNode(GetTypeName(str_type));
                node.Tag = str_type;
                tv_dictionary.Nodes.Add(node);

                // Clone copies only the schema, so each type gets a table holding just its own
                // rows. The type is escaped with ToSQM inside the Select filter.
                DataTable dtType = dt.Clone();
                foreach (DataRow dr in dt.Select("utype='" + DBConvert.ToSQM(str_type) + "'"))
                {
                    dtType.ImportRow(dr);
                }
                CommonMenuFun.MakeTreeItems(node.Nodes, dtType, "0");
            }
            tv_dictionary.ExpandAll();
            tv_dictionary.EndUpdate();

            // Find searches by node Name, and type roots have an empty Name. If the id is not
            // found under the matching root, for example id 0, the root itself is selected.
            // Changing SelectedNode fires AfterSelect, which refreshes the form.
            foreach (TreeNode root in tv_dictionary.Nodes)
            {
                if (DBConvert.ToString(root.Tag) != utype)
                {
                    continue;
                }
                TreeNode[] nodes = root.Nodes.Find(id.ToString(), true);
                tv_dictionary.SelectedNode = nodes.Length > 0 ? nodes[0] : root;
                return;
            }
        }

        private void ClearFrom()
        {
            int_Id = 0;
            txt_uname.Text = "";
            // A new item's sort order defaults to 0, which is also what ToInt32 on save receives.
            txt_orderBy.Text = "0";
            txt_remark.Text = "";
            lab_isSystemSet.Text = "";
        }

        private void tv_dictionary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The type is taken from whichever node is selected, so a new item always goes
                // into the type shown in lab_utypeName.
                str_utype = DBConvert.ToString(e.Node.Tag);
                lab_utypeName.Text = GetTypeName(str_utype);
                ClearFrom();
                // 类型根节点没有 id
                if (e.Node.Name == "")
                {
                    return;
                }
                // Only item nodes reach this point; their Name holds the item id used to reread it
                // from the database.
                m_dictionary Obj = ObjBLL.GetModel(DBConvert.ToInt32(e.Node.Name));
                if (Obj == null)
                {
                    return;
                }
                int_Id = Obj.id;
                txt_uname.Text = Obj.uname;
                txt_orderBy.Text = Obj.orderBy.ToString();
                txt_remark.Text = Obj.remark;
                lab_isSystemSet.Text = Obj.isSystemSet == 1 ? "系统设定项" : "";
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tls_addNew_Click(object sender, EventArgs e)
        {
            // An item can only be added after a type has been chosen in the tree.
            if (str_utype == "")
            {
                Common_Fun.addMsg("请先在左边选择字典类型!", 1);
                return;
            }
            ClearFrom();
            txt_uname.Focus();
        }

        private void tls_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (str_utype == "")
                {
                    Common_Fun.addMsg("请先在左边选择字典类型!", 1);
                    return;
                }
                if (txt_uname.Text.Trim() == "")
                {
                    Common_Fun.addMsg("名称不能为空!", 1);
                    txt_uname.Focus();
                    return;
                }
                // 同一类型下名称不能重复, 排除自身
                if (ObjBLL.Exists("uname", txt_uname.Text.Trim(), int_Id, str_utype))
                {
                    Common_Fun.addMsg("保存失败: [ " + txt_uname.Text.Trim() + " ] 已经存在,请重新输入!", 1);
                    txt_uname.Focus();
                    return;
                }

                m_dictionary ObjModel = new m_dictionary();
                // Existing items are reread so that fields not on the form, such as utype,
                // parentId and isSystemSet, keep their stored values.
                if (int_Id != 0)
                {
                    ObjModel = ObjBLL.GetModel(int_Id);
                    if (ObjModel == null)
                    {
                        Common_Fun.addMsg("当前字典项不存在!", 1);
                        return;
                    }
                }
                else
                {
                    // New items are top level (parentId 0), not system-set, and belong to the
                    // selected type.
                    ObjModel.utype = str_utype;
                    ObjModel.parentId = 0;
                    ObjModel.isSystemSet = 0;
                }
                ObjModel.uname = txt_uname.Text.Trim();
                ObjModel.orderBy = DBConvert.ToInt32(txt_orderBy.Text);
                ObjModel.remark = txt_remark.Text.Trim();

                if (int_Id == 0)
                {
                    // The id returned by Add becomes int_Id, so LoadTree can select the new node
                    // and later saves update the item instead of adding it again.
                    int_Id = ObjBLL.Add(ObjModel);
                }
                else
                {
                    ObjBLL.Update(ObjModel);
                }
                // Rebuilding selects the saved node, and its AfterSelect reloads the form from the
                // database.
                LoadTree(str_utype, int_Id);
                Common_Fun.addMsg("保存成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tls_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (int_Id == 0)
                {
                    Common_Fun.addMsg("请先选择字典项!", 1);
                    return;
                }
                // The item is reread so the system-set check uses the current stored flag.
                m_dictionary Obj = ObjBLL.GetModel(int_Id);
                if (Obj == null)
                {
                    Common_Fun.addMsg("当前字典项不存在!", 1);
                    return;
                }
                if (Obj.isSystemSet == 1)
                {
                    Common_Fun.addMsg("系统设定项不能删除!", 1);
                    return;
                }
                if (MessageBox.Show("确认要删除吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // 被商品或用户引用时 DAL 拒绝删除
                ObjBLL.Delete(int_Id);
                // Rebuilding with id 0 selects the type root, and AfterSelect then clears the form
                // and resets int_Id to 0.
                LoadTree(str_utype, 0);
                Common_Fun.addMsg("删除成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tls_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshing keeps the current type and item selected after the tree is rebuilt.
                LoadTree(str_utype, int_Id);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
    }
}
