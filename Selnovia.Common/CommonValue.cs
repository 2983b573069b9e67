/*
 * Process-wide static state that every layer reads and writes. The login code fills Global with
 * the user, permission codes and paths. Elsewhere, OperaUser becomes the creator of inserted
 * packing rows, ApplicationPath locates the operation-log folder, and ilstFunCode drives
 * CommonFun's permission checks. Nothing here is synchronised, and the values last for the life of
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.Common
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class CommonValue
    {
        /// <summary>
        /// One list shared by all callers. It is never cleared here.
        /// </summary>
        public static List<string> MessageInfo = new List<string>();

        public static class LocalSetting
        {
            public static bool isPopForMessage;
        }

        public static class Global
        {
            public static string userName;
            public static string OperaUser;
            public static int userId;
            public static m_user objModelUser;
            /// <summary>
            /// 登录用户组的权限代码
            /// </summary>
            public static IList<string> ilstFunCode = new List<string>();
            public static string DBLink = "";
            public static string DBLinkName = "";
            public static string ApplicationPath = "";
            public static string ProductPicPath = "";
            public static string ExcelOrEI = "E";
            public static string PrintName = "";
            public static string preFormHandle = "";
            public static m_sqlConnect SqlConnect;
            public static Form frmMain;
        }
    }
}
