/*
 * Shared delegate signatures, so callers can pass callbacks without declaring their own delegate
 * types.
 */
using System;

namespace Selnovia.Common
{
    /// <summary>
    /// 公共委托
    /// </summary>
    public static class SelnoviaDelegate
    {
        public delegate void InvokeMethod();
        public delegate void InvokeMethodByString(string str);
        public delegate void InvokeMethodForEdit(int id, string title, object opener);
    }
}
