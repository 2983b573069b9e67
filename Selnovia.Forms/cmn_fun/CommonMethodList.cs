/*
 * Maps a command name to a delegate that opens a window. GetMethod lowercases the name and picks a
 * case, and each case builds a lambda that creates its form and hands it to
 * CommonFormsFun.OpenWindows only when invoked. Unknown names give null. Any exception during the
 * lookup is shown in a message box and also gives null, so callers must check the result before
 * invoking it.
 */
using System;
using System.Windows.Forms;

using Selnovia.Common;

namespace Selnovia.Forms.cmn_fun
{
    public class CommonMethodList
    {
        /// <summary>
        /// ToLower makes matching ignore case, so "UserInfor" and "userinfor" pick the same case. A
        /// null name throws inside the try, shows the message and returns null. Every case yields
        /// either InvokeMethod with no arguments or InvokeMethodForEdit taking an id, a title and
        /// an opener, so the caller must know which shape a name returns.
        /// </summary>
        public static Delegate GetMethod(string str_parm)
        {
            Delegate iDelegate;
            try
            {

                switch (str_parm.ToLower())
                {
                    case "usergroupinfor":
                    #region mg_system	用户组
                        {
                            // No form is created here; construction waits until the delegate is
                            // invoked, so each invocation opens a new instance.
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_system.userGroup.list_userGroup lg = new mg_system.userGroup.list_userGroup();
                                CommonFormsFun.OpenWindows(lg);
                            });
                        }
                        break;
                    case "usergroupinforedit":
                        {
                            // The edit form gets the record id, the window title and the calling
                            // object, all assigned before OpenWindows is called.
                            iDelegate = new SelnoviaDelegate.InvokeMethodForEdit((int id, string title, object obj) =>
                            {
                                mg_system.userGroup.edit_userGroup ls = new mg_system.userGroup.edit_userGroup();
                                ls.CurrentId = id;
                                ls.Text = title;
                                ls.opener = obj;
                                CommonFormsFun.OpenWindows(ls);
                            });
                        }
                        break;
                    case "userinfor":
                        {
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_system.user.list_user lu = new mg_system.user.list_user();
                                CommonFormsFun.OpenWindows(lu);
                            });
                        }
                        break;
                    case "funright":
                        {
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_system.funRight.funRight fr = new mg_system.funRight.funRight();
                                CommonFormsFun.OpenWindows(fr);
                            });
                        }
                        break;
                    case "systemoption":
                        {
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_system.systemOption.systemOption syst = new mg_system.systemOption.systemOption();
                                CommonFormsFun.OpenWindows(syst);
                            });
                        }
                        break;
                    #endregion
                    #region  错误日志
                    case "operationlog":
                        {
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_log.list_operationLog lol = new mg_log.list_operationLog();
                                CommonFormsFun.OpenWindows(lol);
                            });
                        }
                        break;
                    case "errorlog":
                        {
                            iDelegate = new SelnoviaDelegate.InvokeMethod(() =>
                            {
                                mg_log.list_errorLog lel = new mg_log.list_errorLog();
                                CommonFormsFun.OpenWindows(lel);
                            });
                        }
                        break;
                    #endregion
                    // Any name not listed above lands here and yields null instead of an
                    // exception.
                    default:
                        iDelegate = null ;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                iDelegate = null;
            }
            return iDelegate;
        }
    }
}
