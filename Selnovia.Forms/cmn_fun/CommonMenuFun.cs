/*
 * Turns menu command strings into delegates and builds WinForms tree nodes from flat DataTables of
 * parent/child rows. GetMethod lowercases the key and returns either a parameterless InvokeMethod
 * or a string-taking InvokeMethodByString. Callers must therefore check the returned delegate's
 * type before invoking it. getFunCodeTree and MakeTreeItems both filter the table on parentId
 * equal to the current id, add one node per matching row, and recurse with that row's Id when it
 * has children. GetTestDataTable fetches a table through bll_sysfun with a null condition list and
 * an empty order string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Selnovia.BLL;
using Selnovia.Model;
using Selnovia.Common;
using static Selnovia.Common.SelnoviaDelegate;

namespace Selnovia.Forms.cmn_fun
{
    public class CommonMenuFun
    {
        /// <summary>
        /// The result is null for unmatched keys, for keys that deliberately hit default, and for
        /// any exception, so callers must handle null as well as the two delegate types.
        /// </summary>
        public static Delegate GetMethod(string str_parm)
        {
            try
            {
                // Lowercasing makes the match case-insensitive, so "OperationalLog" and
                // "operationallog" pick the same delegate; a null str_parm throws here and ends in
                // the catch below.
                switch (str_parm.ToLower())
	            {
            		case "test1":
                        return new InvokeMethod(delegate
                        {
                            MessageBox.Show("一条信息 : ");
                        });
                    case "test3":
                        return new InvokeMethodByString(delegate(string obj_str)
                        {
                            MessageBox.Show("特殊带参数方法: " + obj_str);
                        });
                    case "fun1":
                        return new InvokeMethod(delegate
                        {
                            MessageBox.Show("又一条1信息: ");
                        });
                    case "fun2":
                        return new Selnovia.Common.SelnoviaDelegate.InvokeMethod(delegate
                        {
                            CommonFormsFun.AddMessage("ddds;kfj ;sdfj ; sdj f;dkjgsj");
                        });
                    case "fun3":
                    // fun3, fun4 and fun5 fall through to one shared delegate, so all three show
                    // the same message.
                    case "fun4":
                    case "fun5":
                        return new Selnovia.Common.SelnoviaDelegate.InvokeMethod(delegate
                        {
                            MessageBox.Show("又一条3信息: ");
                        });
                    case "operationallog":
                        return new InvokeMethod(delegate
                        {
                            Selnovia.Forms.mg_log.list_operationLog frmOperationLog = new Selnovia.Forms.mg_log.list_operationLog();
                            CommonFormsFun.OpenWindows(frmOperationLog);
                        });
                    case "operationerrlog":
                        return new InvokeMethod(delegate
                        {
                            CommonFormsFun.OpenWindows(new Selnovia.Forms.mg_log.list_errorLog());
                        });
                    case "userinfor":
                        // Opens the error log form with its title built from the argument, e.g.
                        // passing "abc" gives the title "msg:abc".
                        return new InvokeMethodByString(delegate(string obj_str)
                        {
                            CommonFormsFun.OpenWindows(new Selnovia.Forms.mg_log.list_errorLog() { Text = "msg:" + obj_str});
                        });
                    case "errorlog":
                        return new InvokeMethod(delegate
                        {
                            CommonFormsFun.OpenWindows(new Selnovia.Forms.mg_log.list_errorLog());
                        });
                    case "locationinfor":
                    // locationinfor shares callmethod's parameterless delegate.
                    case "callmethod":
                        return new InvokeMethod(delegate
                        {
                            CommonFormsFun.AddMessage("调用了方法,无参数是");
                        });
                   case "callmethodbystring":
                        return new InvokeMethodByString(delegate(string str)
                        {
                            CommonFormsFun.AddMessage("调用了string方法,参数是:" + str);
                        });
                   // These keys reach default on purpose and, like any unknown key, leave the
                   // switch to return null.
                   case "callmethodbytwostring":
                   case "callmethodbyint":
		            default:
			            break;
                }
                return null;
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user before null is returned, so a caller
                // sees both the box and a null result.
                MessageBox.Show(ex.Message);
                return null;
            }   
        }

        #region 公共测试方法====

        /// <summary>
        /// Passes a null condition list and an empty order string, so the rows and their order
        /// depend entirely on how bll_sysfun.GetDataTable treats those values.
        /// </summary>
        public static DataTable GetTestDataTable()
        {
            //获是DataTable
            bll_sysfun bll_fm = new bll_sysfun();
            IList<Selnovia.Model.common.m_condition> condition = null;
            string order = "";
            DataTable dt_func = bll_fm.GetDataTable(condition, order);

            return dt_func;
        }

        #endregion

        #region 方法菜单读取====

        //
        //选中节点的状态
        //|
        //|--子节点1
        //|    |--子节点1
        //|    |--子节点1
        //|--子节点2
        //|--子节点3
        //获取功能树型菜单,树形控件 tv 与 根节点 nds
        //parentId 首次传"0"
        //IsFirstNode为true

        public static void getFunCodeTree(TreeView tv, TreeNode nds, string parentId, Boolean IsFirstNode, DataTable dt)
        {
            // Only rows whose parentId text equals the given id are taken; a first call with "0"
            // therefore gets the top-level entries.
            DataRow[] dr = dt.Select("parentId='" + parentId + "'"); //从顶级ID开始(父ID=0).

            // Each matching row becomes one node. The parent links in the table must form no
            // cycle, because the recursion below descends for every row that has children.
            foreach (DataRow childRow in dr)
            {
                //创建根节点
                TreeNode node = new TreeNode();

                // A true flag attaches nodes directly to tv.Nodes and ignores nds; recursive calls
                // pass false, so children go under the node just created.
                if (IsFirstNode)
                {
                    node.Text = childRow["displayText"].ToString();
                    node.Name = childRow["funCode"].ToString();
                    node.ImageKey = childRow["icon"].ToString();
                    node.Tag = childRow["type"].ToString();

                    // ucheck is read only when the tree shows check boxes, so that column needs to
                    // exist only in that case.
                    if (tv.CheckBoxes)
                    {
                        // Any ucheck value other than "0" checks the node, e.g. both "1" and "2"
                        // give a checked box.
                        node.Checked = childRow["ucheck"].ToString() == "0" ? false : true;
                    }
                    tv.Nodes.Add(node);
                }
                else
                {
                    node.Text = childRow["displayText"].ToString();
                    node.Name = childRow["funCode"].ToString();
                    node.ImageKey = childRow["icon"].ToString();
                    node.Tag = childRow["type"].ToString();

                    if (tv.CheckBoxes)
                    {
                        node.Checked = childRow["ucheck"].ToString() == "0" ? false : true;
                    }
                    nds.Nodes.Add(node);
                }

                //从父节点向下找子节点
                if (dt.Select("parentId='" + childRow["Id"].ToString() + "'").Length > 0)
                {
                    //若父节点有所属子节点，递归
                    getFunCodeTree(tv, node, childRow["Id"].ToString(), false, dt);
                }
            }
        }

        /// <summary>
        /// Takes the target collection instead of a TreeView and flag, so the same call fills the
        /// root (tv.Nodes) or a nested level (node.Nodes). It reads the uName, id and utype
        /// columns.
        /// </summary>
        public static void MakeTreeItems(TreeNodeCollection tn_collection, DataTable dt_menu, string parentId)
        {
            DataRow[] dr = dt_menu.Select("parentId='" + parentId + "'");

            foreach (DataRow childRow in dr)
            {
                //创建根节点
                TreeNode node = new TreeNode();

                node.Text = childRow["uName"].ToString();
                node.Name = childRow["id"].ToString();
                node.Tag = childRow["utype"].ToString();

                // The node is added before recursing, so its children attach to a node already in
                // the tree.
                tn_collection.Add(node);

                //从父节点向下找子节点
                if (dt_menu.Select("parentId='" + childRow["Id"].ToString() + "'").Length > 0)
                {
                    //若父节点有所属子节点，递归
                    MakeTreeItems(node.Nodes, dt_menu, childRow["Id"].ToString());
                }
            }
        }

        #endregion
    }
}
