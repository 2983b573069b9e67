using System;
using System.Collections.Generic;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
using Selnovia.Model.common;
using Xunit;

namespace Selnovia.Tests
{
    /// <summary>
    /// 不需要数据库的规则:转换、条件、分页、加密、配置、拼音
    /// </summary>
    public class CoreRulesTests
    {
        /// <summary>
        /// Each case pins the fallback: null, DBNull and unparsable text give the type's default
        /// instead of throwing.
        /// </summary>
        [Fact]
        public void DBConvert_TurnsNullDbNullAndTextIntoDefaultsOrNumbers()
        {
            Assert.Equal(0, DBConvert.ToInt32(null));
            Assert.Equal(0, DBConvert.ToInt32(DBNull.Value));
            Assert.Equal(0, DBConvert.ToInt32("abc"));
            // Surrounding spaces are accepted, so " 12 " parses as 12.
            Assert.Equal(12, DBConvert.ToInt32(" 12 "));
            Assert.Equal(42, DBConvert.ToInt32(42m));
            Assert.Equal("", DBConvert.ToString(DBNull.Value));
            Assert.Equal(1.5m, DBConvert.ToDecimal("1.5"));
            Assert.Equal(0m, DBConvert.ToDecimal(null));
            Assert.True(DBConvert.ToBoolen("1"));
            Assert.True(DBConvert.ToBoolen(true));
            Assert.False(DBConvert.ToBoolen(DBNull.Value));
            Assert.Equal(DateTime.MinValue, DBConvert.ToDateTime("not a date"));
            // With no format, the result keeps whole seconds only, so 05.678 seconds comes back as
            // 05.
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), DBConvert.ToDateTimeByFormat(new DateTime(2024, 1, 2, 3, 4, 5, 678)));
            Assert.Equal("2024-01-02", DBConvert.ToDateTimeByFormat(new DateTime(2024, 1, 2), "yyyy-MM-dd"));
            // A single quote is doubled so the text can sit inside a SQL string literal.
            Assert.Equal("O''Brien", DBConvert.ToSQM("O'Brien"));
        }

        [Fact]
        public void GetCondition_WritesEachOperatorWithItsOwnParameters()
        {
            IList<m_keyValue> parms;
            // A null list gives an empty clause, but the out list is still created.
            Assert.Equal("", CommonDALFun.GetCondition(null, out parms));
            Assert.NotNull(parms);
            // The out list must be writable, not a fixed empty array.
            parms.Insert(0, new m_keyValue("@x", 1));

            string sql = CommonDALFun.GetCondition(new List<m_condition>
            {
                new m_condition("goodsCode", "A1"),
                new m_condition("uname", "abc", m_condition.EnumType.Like),
                new m_condition("type", "0, 1,,", "in"),
                new m_condition("qty", 3, m_condition.EnumType.MoreThanAndEqu),
                new m_condition("", "ignored", m_condition.EnumType.Like)
            }, out parms);
            // Five parameters: goodsCode 1, uname 1, the "in" list 2 ("0, 1,," trimmed with empty
            // items dropped), qty 1. The condition with an empty field name adds nothing.
            Assert.Equal(5, parms.Count);
            Assert.Equal(" and goodsCode = " + parms[0].key + " and uname like " + parms[1].key
                + " and type in (" + parms[2].key + "," + parms[3].key + ") and qty >= " + parms[4].key + " ", sql);
            // Like wraps the value in % on both sides.
            Assert.Equal("%abc%", parms[1].value);
            // "in" items become numbers, not strings.
            Assert.Equal(0, parms[2].value);
            Assert.Equal(1, parms[3].value);
            // Every parameter name is distinct, so no value is bound twice.
            Assert.Equal(4, new HashSet<string> { parms[0].key, parms[1].key, parms[2].key, parms[3].key }.Count);
        }

        [Fact]
        public void GetCondition_KeepsTheBracketsAndOrOfTheSearchDialog()
        {
            IList<m_keyValue> parms;
            string sql = CommonDALFun.GetCondition(new List<m_condition>
            {
                new m_condition(m_condition.EnumType.AND), new m_condition(m_condition.EnumType.LeftBracket),
                new m_condition("a", "1"), new m_condition(m_condition.EnumType.OR), new m_condition("b", "2"),
                new m_condition(m_condition.EnumType.RightBracket), new m_condition(m_condition.EnumType.AND),
                new m_condition("c", "3")
            }, out parms);
            // Bracket and and/or markers add text but no parameter, so a, b and c take parms 0 to
            // 2.
            Assert.Equal(" and ( a = " + parms[0].key + " or b = " + parms[1].key + " ) and c = " + parms[2].key + " ", sql);
        }

        [Fact]
        public void EnablePageForSQL_NumbersRowsAndTakesThePage()
        {
            // An empty sort field falls back to id; true means descending.
            string sql = CommonDALFun.EnablePageForSQL("select * from v_goods where 1=1 ", 3, 20, "", true);
            Assert.Contains("row_number() over(order by id desc) as orderNumber", sql);
            // Page 3 of 20 rows covers rows (3-1)*20+1 = 41 to 60.
            Assert.Contains("between 41 and 60", sql);
            Assert.Contains("over(order by uname asc)", CommonDALFun.EnablePageForSQL("select 1", 1, 10, "uname", false));
            // Page 0 is treated as page 1.
            Assert.Contains("between 1 and 10", CommonDALFun.EnablePageForSQL("select 1", 0, 10, "uname", false));
        }

        [Fact]
        public void DESEncrypt_RoundTripsTheConnectionString()
        {
            string text = "server=127.0.0.1;database=selnovia;uid=u;pwd=p";
            string enc = DESEncrypt.Encrypt(text);
            Assert.NotEqual(text, enc);
            Assert.Equal(text, DESEncrypt.Decrypt(enc));
        }

        [Fact]
        public void XMLFun_WritesAndReadsBackANode()
        {
            string value = Guid.NewGuid().ToString("N");
            Assert.Equal("", XMLFun.GetXmlValue("NoSuchKey", "value"));
            // The whole config file is kept as bytes and written back in finally, so UnitTestKey
            // never stays in config.xml.
            byte[] config = System.IO.File.ReadAllBytes(XMLFun.ConfigFile);
            try
            {
                XMLFun.SetXmlVaule("UnitTestKey", "value", value);
                Assert.Equal(value, XMLFun.GetXmlValue("UnitTestKey", "value"));
            }
            finally
            {
                System.IO.File.WriteAllBytes(XMLFun.ConfigFile, config);
            }
        }

        [Fact]
        public void GetPY_GivesInitialsAndToSNPads()
        {
            // Each Chinese character gives its initial; the digit passes through unchanged.
            Assert.Equal("zgkh1", CommonFun.GetPY("中国客户1"));
            // The number is left-padded with zeros to the given width.
            Assert.Equal("0012", CommonFun.toSN(12, 4));
        }
    }
}
