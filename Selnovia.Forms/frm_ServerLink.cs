/*
 * Edits the stored database connection. On load the encrypted config entry is decrypted and split
 * into server, database, user and password fields, and the database list can be fetched from the
 * server with the current fields. Saving encrypts the rebuilt string into the same entry, then
 * resets and reloads the global connection and refreshes the main window's status bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.BLL.cmn_fun;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms
{
    /// <summary>
    /// 连接服务器:编辑配置文件ConnectionString节点(DES加密的 server=..;database=..;uid=..;pwd=..)
    /// </summary>
    public partial class frm_ServerLink : Form
    {
        public frm_ServerLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 由界面拼出连接字符串,四段的顺序与Common_Fun.setGlobalSqlConnect读取的一致
        /// </summary>
        private string GetConnString()
        {
            // The password is taken as typed, without trimming, unlike the other three fields.
            return "server=" + txt_server.Text.Trim() + ";database=" + combo_database.Text.Trim()
                + ";uid=" + txt_uid.Text.Trim() + ";pwd=" + txt_pw.Text;
        }

        private void frm_ServerLink_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception from reading, decrypting or parsing is reported at level 2; a
                // string with fewer than four parts leaves the fields as they were.
                string[] connArr = DESEncrypt.Decrypt(XMLFun.GetXmlValue("ConnectionString", "value")).Split(';');
                // Each part is taken by position, the value after its first '='.
                if (connArr.Length > 3)
                {
                    // A part with no '=' gives IndexOf -1, so the whole part is used as the value.
                    txt_server.Text = connArr[0].Substring(connArr[0].IndexOf('=') + 1);
                    combo_database.Text = connArr[1].Substring(connArr[1].IndexOf('=') + 1);
                    txt_uid.Text = connArr[2].Substring(connArr[2].IndexOf('=') + 1);
                    txt_pw.Text = connArr[3].Substring(connArr[3].IndexOf('=') + 1);
                }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region 获取数据库列表
        private void btn_loadDB_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed name is kept before Items.Clear and put back afterwards, so the user's
                // choice survives the refresh.
                string str_db = combo_database.Text;
                // The listing connects with whatever database name is currently typed as part of
                // the connection string.
                IList<string> ilst_db = CommonBLLFun.GetDatabaseList(GetConnString());
                combo_database.Items.Clear();
                foreach (string str_name in ilst_db)
                {
                    combo_database.Items.Add(str_name);
                }
                combo_database.Text = str_db;
                Common_Fun.addMsg("服务器连接成功,共 " + ilst_db.Count.ToString() + " 个数据库.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 保存
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the value attribute is written, so the entry's providerName stays.
                XMLFun.SetXmlVaule("ConnectionString", "value", DESEncrypt.Encrypt(GetConnString()));

                // Cleared so that LinksHelper reads and decrypts the new entry on the next query.
                Global.DBLink = "";
                Global.DBLinkName = "";
                // The config is written and the cached link cleared before the global connection
                // is rebuilt, and the status bar is updated only after that.
                Common_Fun.setGlobalSqlConnect();
                ((frmMain)Global.frmMain).frmMainStatusStrip_Update();
                Common_Fun.addMsg("服务器连接已保存!", 0);
            }
            catch (Exception ex)
            {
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
