/*
 * Loads and saves the options form. It holds a local choice of how messages are shown, which is
 * kept in an XML value and in CommonValue.LocalSetting. It also holds global settings, which are
 * read and written through bll_setting. On load, each stored setting fills the text box in
 * grbGlobal whose Name equals the setting's key. On save, the initial-password box is written back
 * with its own Name as the key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;

using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_system.systemOption
{
    public partial class systemOption : Selnovia.Forms.cmn_forms.BaseForm
    {
        public systemOption()
        {
            InitializeComponent();
        }

        private void systemOption_Load(object sender, EventArgs e)
        {
            try
            {
                //检查是否有权限
                CommonFun.HasFunRight("SystemOption");

                //设置控件的焦点事件
                CommonFormsFun.SetTextBoxFocusFunction(grbGlobal.Controls);

                //本地设置
                if (CommonValue.LocalSetting.isPopForMessage)
                {
                    rdbtnMessage.Checked = true;
                }
                else
                {
                    rdbtnMessageHtml.Checked = true;
                }

                bll_setting bll = new bll_setting();
                IList<m_setting> list = bll.GetList(null, "");
                foreach (m_setting setting in list)
                {
                    foreach (Control c in grbGlobal.Controls)
                    {
                        // Only TextBoxes directly inside grbGlobal can match. A key with no box of
                        // the same name is ignored, and if a key appears twice, the last value
                        // wins.
                        if ( ((c is TextBox)) && (c.Name == setting.ukey))
                        {
                            c.Text = setting.uvalue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
                // A failure anywhere in loading is shown as a message and then closes the form.
                this.Close();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbtn_update_Click(object sender, EventArgs e)
        {
            try
            {
                //本地设置
                XMLFun.SetXmlVaule("IsPopForMessage", "value", rdbtnMessage.Checked ? "true" : "false");
                CommonFormsFun.SetMessageShowStyle(rdbtnMessage.Checked);

                // The local message choice has already been saved and applied above, so it is kept
                // even when this empty-password check stops the save. Input made only of
                // whitespace counts as empty.
                if (string.IsNullOrEmpty(txt_UserStartPw.Text.Trim()))
                {
                    CommonFormsFun.AddMessage("初始密码不能空！");
                    return;
                }

                bll_setting bll = new bll_setting();
                IList<m_setting> list = new List<m_setting>();

                m_setting setting = new m_setting();
                // Renaming txt_UserStartPw changes the stored key and breaks the name match used
                // on load.
                setting.ukey = txt_UserStartPw.Name;
                setting.uvalue = txt_UserStartPw.Text.Trim();
                list.Add(setting);
                
                bll.UpdateBatch(list);

                CommonFormsFun.AddMessage("保存成功！");
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }            
        }
    }
}
