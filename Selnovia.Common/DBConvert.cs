/*
 * Lenient conversions for values read from DataRows, XML or user input. Null, DBNull and text that
 * can't be parsed never throw here and become 0, "", false or DateTime.MinValue instead. Numeric
 * types go through Convert, while strings are parsed as invariant-culture decimals, so the two
 * paths round differently.
 */
using System;
using System.Globalization;

namespace Selnovia.Common
{
    /// <summary>
    /// 数据类型转换:null、DBNull及无法转换的值取默认值
    /// </summary>
    public static class DBConvert
    {
        public static int ToInt32(object obj_value)
        {
            if (obj_value == null || obj_value == DBNull.Value)
            {
                return 0;
            }
            // Non-string convertibles such as double, decimal or bool go through Convert, which
            // rounds to nearest-even: 2.5 gives 2 and 2.7 gives 3, and true gives 1. A DateTime
            // can't be converted to int, so the catch returns 0.
            if (obj_value is IConvertible && !(obj_value is string))
            {
                try
                {
                    return Convert.ToInt32(obj_value);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            decimal dec_value;
            // Strings are parsed with NumberStyles.Any in the invariant culture, so "1,234" gives
            // 1234 and " 7 " gives 7. The cast to int then truncates, so "2.7" gives 2, unlike the
            // double 2.7 above.
            if (decimal.TryParse(obj_value.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out dec_value))
            {
                return (int)dec_value;
            }
            return 0;
        }

        public static string ToString(object obj_value)
        {
            if (obj_value == null || obj_value == DBNull.Value)
            {
                return "";
            }
            return obj_value.ToString();
        }

        public static decimal ToDecimal(object obj_value)
        {
            if (obj_value == null || obj_value == DBNull.Value)
            {
                return 0;
            }
            if (obj_value is IConvertible && !(obj_value is string))
            {
                try
                {
                    return Convert.ToDecimal(obj_value);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            decimal dec_value;
            if (decimal.TryParse(obj_value.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out dec_value))
            {
                return dec_value;
            }
            return 0;
        }

        public static DateTime ToDateTime(object obj_value)
        {
            if (obj_value == null || obj_value == DBNull.Value)
            {
                // DateTime.MinValue is the marker for "no date". ToDateTimeByFormat passes it
                // through unchanged.
                return DateTime.MinValue;
            }
            if (obj_value is DateTime)
            {
                return (DateTime)obj_value;
            }
            DateTime dt_value;
            // Parses with the current culture, so the same text can give different dates on
            // machines with different regional settings.
            if (DateTime.TryParse(obj_value.ToString(), out dt_value))
            {
                return dt_value;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 转为标准格式(yyyy-MM-dd HH:mm:ss)的时间,去掉毫秒
        /// </summary>
        public static DateTime ToDateTimeByFormat(object obj_value)
        {
            DateTime dt_value = ToDateTime(obj_value);
            // Rebuilding from the components drops milliseconds and ticks and gives an unspecified
            // Kind, so 10:20:30.987 becomes 10:20:30.
            return new DateTime(dt_value.Year, dt_value.Month, dt_value.Day, dt_value.Hour, dt_value.Minute, dt_value.Second);
        }

        /// <summary>
        /// 按格式转为字符串
        /// </summary>
        public static string ToDateTimeByFormat(DateTime dt_value, string str_format)
        {
            return dt_value.ToString(str_format);
        }

        public static bool ToBoolen(object obj_value)
        {
            if (obj_value == null || obj_value == DBNull.Value)
            {
                return false;
            }
            if (obj_value is bool)
            {
                return (bool)obj_value;
            }
            // Anything other than "true" or "1", in any case and after trimming, is false. The int
            // 1 turns into "1" and gives true, while 2 or "yes" gives false.
            string str_value = obj_value.ToString().Trim().ToLower();
            return str_value == "true" || str_value == "1";
        }

        /// <summary>
        /// 单引号转义,用于DataTable筛选条件和SQL字符串
        /// </summary>
        public static string ToSQM(object obj_value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil, and null becomes "".
            return ToString(obj_value).Replace("'", "''");
        }
    }
}
