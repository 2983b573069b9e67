/*
 * Helpers shared by the client code: a permission check against the function codes loaded for the
 * logged-in user, pinyin initials for Chinese text, zero-padded serial numbers, loading an image
 * without keeping its file open, and turning a list of objects into a DataTable. The permission
 * methods read CommonValue.Global.ilstFunCode, so they only give correct answers after login has
 * filled that list. The methods keep no state of their own.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Common
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class CommonFun
    {
        /// <summary>
        /// 当前用户是否有该功能的权限(登录时读取的用户组权限)
        /// </summary>
        public static bool CheckFunRight(string str_funCode)
        {
            // This is a linear, case-insensitive scan, so "A01" matches "a01". An empty or not yet
            // loaded code list denies every function.
            foreach (string str_code in Global.ilstFunCode)
            {
                if (string.Equals(str_code, str_funCode, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 没有权限时抛出异常
        /// </summary>
        public static void HasFunRight(string str_funCode)
        {
            if (!CheckFunRight(str_funCode))
            {
                throw new ApplicationException("您没有此功能的权限(" + str_funCode + "),请与管理员联系!");
            }
        }

        // GB2312 区位码中各拼音首字母的起始编码
        private static readonly int[] GbAreaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// Letter i belongs to the code range from GbAreaCode[i] up to GbAreaCode[i + 1], so the
        /// code array must always hold exactly one more entry than this string has letters.
        /// </summary>
        private const string GbLetter = "abcdefghjklmnopqrstwxyz";

        /// <summary>
        /// 获取拼音的首字母(小写),非汉字原样返回
        /// </summary>
        public static string GetPY(string str_chinese)
        {
            // Each character is encoded on its own. Characters that GB2312 can't map, and
            // single-byte ASCII, fall through and are appended unchanged.
            Encoding gb = Encoding.GetEncoding("gb2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in str_chinese)
            {
                byte[] bytes = gb.GetBytes(c.ToString());
                string str_py = c.ToString();
                // Only two-byte results are looked up. A character whose two-byte code falls
                // outside every range also keeps its original text.
                if (bytes.Length == 2)
                {
                    // Joins the high and low bytes into one big-endian integer, which is then
                    // compared against the range starts.
                    int int_code = bytes[0] * 256 + bytes[1];
                    // The loop stops at GbLetter.Length, so GbAreaCode[i + 1] is the last range
                    // bound and is never read past.
                    for (int i = 0; i < GbLetter.Length; i++)
                    {
                        if (int_code >= GbAreaCode[i] && int_code < GbAreaCode[i + 1])
                        {
                            str_py = GbLetter[i].ToString();
                            break;
                        }
                    }
                }
                sb.Append(str_py);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 流水号补零,toSN(12,4)为0012
        /// </summary>
        public static string toSN(int int_number, int int_length)
        {
            // Pads only and never truncates. toSN(12345, 4) gives "12345".
            return int_number.ToString().PadLeft(int_length, '0');
        }

        public static bool IsExist(string str_path)
        {
            return File.Exists(str_path);
        }

        /// <summary>
        /// 读取图片,不锁定文件
        /// </summary>
        public static Image GetUrlImage(string str_path)
        {
            // The bytes are read into memory first, so the file can be replaced or deleted while
            // the image is in use. The MemoryStream is left undisposed because Image.FromStream
            // needs its stream open for as long as the image lives.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(str_path)));
        }

        /// <summary>
        /// 集合转为DataTable,每个公共属性一列
        /// </summary>
        public static DataTable ToDataTable(IList ilst_data)
        {
            DataTable dt = new DataTable();
            // Null or empty input gives a table with no columns, because the columns come from the
            // first element's type.
            if (ilst_data == null || ilst_data.Count == 0)
            {
                return dt;
            }
            // Every element is read with the first element's property list, so the list is
            // expected to hold one type throughout.
            PropertyInfo[] props = ilst_data[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo p in props)
            {
                // A DataColumn can't have a Nullable<T> type, so int? becomes an int column and
                // its null values are stored as DBNull.
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                dt.Columns.Add(p.Name, t);
            }
            foreach (object obj in ilst_data)
            {
                DataRow dr = dt.NewRow();
                foreach (PropertyInfo p in props)
                {
                    dr[p.Name] = p.GetValue(obj, null) ?? DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
