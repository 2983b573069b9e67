/*
 * Shows this machine's code and checks the typed registration code against it. On success it
 * stores the code in the SN config entry and closes; on failure the dialog stays open for another
 * try.
 */
using System;
using System.Windows.Forms;

using Selnovia.Common;

namespace Selnovia.Forms
{
    /// <summary>
    /// 软件注册:显示本机机器码,校验注册码后写入配置文件的SN节点(frmMain.CheckXmlReg与ts_reg_Click从那里读取)
    /// </summary>
    public partial class frm_reg : Form
    {
        public frm_reg()
        {
            InitializeComponent();
        }

        private void frm_reg_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the machine code throws, the error is reported and the field stays
                // empty.
                txt_PCInfo.Text = SelnoviaKey.SelnoviaKey.GetPCInfo();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region 注册
        private void btn_Reg_Click(object sender, EventArgs e)
        {
            try
            {
                // Only surrounding spaces are removed; the stored value is exactly the string that
                // passed the check.
                string str_RegNo = txt_RegNo.Text.Trim();
                // The code is stored only when the licence library accepts it for this machine.
                if (!SelnoviaKey.SelnoviaKey.CheckReg(txt_PCInfo.Text, str_RegNo))
                {
                    Common_Fun.addMsg("注册码不正确,注册失败!", 1, true);
                    return;
                }
                XMLFun.SetXmlVaule("SN", "value", str_RegNo);
                Common_Fun.addMsg("恭喜你,系统已经注册成功!", 0, true);
                this.Close();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
