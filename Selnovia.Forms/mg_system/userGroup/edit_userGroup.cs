/*
 * Loads a user group into the two text boxes when CurrentId is nonzero. On save it checks the
 * trimmed name, adds or updates the record through the business layer, refreshes the opening list
 * and closes. CurrentId and opener must be set before the form is shown, because Load reads the
 * first and the save reads both.
 */
using System;
using System.Windows.Forms;

using Selnovia.Model;
using Selnovia.BLL;

namespace Selnovia.Forms.mg_system.userGroup
{
    /// <summary>
    /// 新增/修改用户组;CurrentId为0时新增,opener为打开它的list_userGroup
    /// </summary>
    public partial class edit_userGroup : Form
    {
        bll_userGroup objBll_userGroup = new bll_userGroup();
        /// <summary>
        /// Id of the group being edited, set by the opener before the form loads; 0 adds a group.
        /// </summary>
        public int CurrentId;
        /// <summary>
        /// The list that opened this form; it is refreshed after a save.
        /// </summary>
        public object opener;

        public edit_userGroup()
        {
            InitializeComponent();
        }

        private void edit_userGroup_Load(object sender, EventArgs e)
        {
            try
            {
                // A zero id leaves both boxes empty for a new group.
                if (CurrentId == 0)
                {
                    return;
                }
                m_userGroup objInfo = objBll_userGroup.GetModel(CurrentId);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("当前用户组不存在!", 1, true);
                    return;
                }
                txt_uname.Text = objInfo.uname;
                txt_uremark.Text = objInfo.uremark;
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region 保存
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks and the saved record all use the trimmed text, so a name of only
                // spaces counts as empty and "a " is checked and stored as "a".
                if (txt_uname.Text.Trim() == "")
                {
                    Common_Fun.addMsg("用户组名称不能为空!", 1, true);
                    return;
                }
                if (objBll_userGroup.Exists("uname", txt_uname.Text.Trim(), CurrentId))
                {
                    Common_Fun.addMsg("用户组名称已存在!", 1, true);
                    return;
                }

                m_userGroup objInfo = new m_userGroup();
                objInfo.id = CurrentId;
                objInfo.uname = txt_uname.Text.Trim();
                objInfo.uremark = txt_uremark.Text.Trim();
                if (CurrentId == 0)
                {
                    objBll_userGroup.Add(objInfo);
                }
                else
                {
                    objBll_userGroup.Update(objInfo);
                }
                Common_Fun.addMsg("用户组 " + objInfo.uname + " 已保存.", 0);

                // An opener of any other type, or null, is skipped without a refresh. The refresh
                // runs before Close, so the list is current when ShowDialog returns to it.
                if (opener is list_userGroup)
                {
                    ((list_userGroup)opener).SearchData();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown by the business layer, is shown as a message
                // and the form stays open so the user can try again.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
