using System;
using System.Collections.Generic;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;

// CoreRulesTests writes config.xml beside the dll, which every database call reads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selnovia.Tests
{
    /// <summary>
    /// 通过BLL访问数据库(MariaDB替代SQL Server,见db/load.sh):增删改查、引用检查、事务、T-SQL写法
    /// </summary>
    public class DataLayerTests
    {
        private const string Conn = "ConnectionString";
        private readonly string str_tag = "UT" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public DataLayerTests()
        {
            // 与登录后相同
            CommonValue.Global.OperaUser = "单元测试";
            CommonValue.Global.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        private static void RunSql(string str_sql, params object[] values)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            for (int i = 0; i < values.Length; i++)
            {
                ilst_parm.Add(new m_keyValue("@p" + i, values[i]));
            }
            SqlHelper.ExecuteSql(Conn, str_sql, ilst_parm);
        }

        /// <summary>
        /// BLL出错时写入的错误日志
        /// </summary>
        private static void DeleteErrLog(string str_like)
        {
            RunSql("delete from tb_operation_errLog where operators=@p0 and description like @p1", CommonValue.Global.OperaUser, str_like);
        }

        private static m_customer NewCustomer(string str_name)
        {
            m_customer obj_customer = new m_customer();
            obj_customer.ucode = str_name;
            obj_customer.uname = str_name;
            obj_customer.utype = "客户";
            obj_customer.customerTypeId = 3;
            return obj_customer;
        }

        private static m_container NewBox(string str_lotNo)
        {
            m_container obj_box = new m_container();
            obj_box.lotNo = str_lotNo;
            obj_box.secCode = "SEC-01";
            obj_box.model = "M1";
            obj_box.vendorCode = "V1";
            obj_box.item = "ITEM";
            obj_box.packQty = 10;
            obj_box.qty = 10;
            return obj_box;
        }

        [Fact]
        public void Customer_DeleteRefusedWhileGoodsReferToIt()
        {
            bll_customer obj_bll = new bll_customer();
            bll_goods obj_goodsBll = new bll_goods();
            int int_id = obj_bll.Add(NewCustomer(str_tag));
            m_goods obj_goods = new m_goods();
            obj_goods.goodsCode = str_tag;
            obj_goods.goodsName = str_tag;
            obj_goods.customerId = int_id;
            int int_goodsId = obj_goodsBll.Add(obj_goods);
            try
            {
                ApplicationException ex = Assert.Throws<ApplicationException>(() => obj_bll.Delete(int_id));
                Assert.Contains("已被引用", ex.Message);
                Assert.NotNull(obj_bll.GetModel(int_id));
            }
            finally
            {
                obj_goodsBll.Delete(int_goodsId);
                obj_bll.Delete(int_id);
                DeleteErrLog("%已被引用%");
            }
        }

        [Fact]
        public void Department_DeleteByTranRefusedWhileAUserBelongsToOne()
        {
            bll_department obj_bll = new bll_department();
            int int_free = obj_bll.Add(new m_department { uname = str_tag + "A" });
            int int_used = obj_bll.Add(new m_department { uname = str_tag + "B" });
            RunSql("insert into tb_user (uname, departmentId) values (@p0, @p1)", str_tag, int_used);
            try
            {
                ApplicationException ex = Assert.Throws<ApplicationException>(() => obj_bll.DeleteByTran(new List<int> { int_free, int_used }));
                Assert.Contains("已被引用", ex.Message);
                Assert.NotNull(obj_bll.GetModel(int_free));
                Assert.NotNull(obj_bll.GetModel(int_used));
            }
            finally
            {
                RunSql("delete from tb_user where uname=@p0", str_tag);
                RunSql("delete from tb_department where uname like @p0", str_tag + "%");
                DeleteErrLog("%已被引用%");
            }
        }

        [Fact]
        public void Container_AddTranGivesEveryInnerBoxTheOuterBoxId()
        {
            bll_container obj_bll = new bll_container();
            m_dbresult obj_result = obj_bll.AddTran(NewBox(str_tag), NewBox(str_tag), 3, DateTime.Now.ToString("yyMMdd"));
            string str_boxNo = (string)obj_result.ResultValue;
            try
            {
                Assert.StartsWith("YY9XG" + DateTime.Now.ToString("yyMM"), str_boxNo);
                Assert.Equal(13, str_boxNo.Length);

                IList<m_condition> ilst_condition = new List<m_condition>();
                ilst_condition.Add(new m_condition("boxNo", str_boxNo));
                m_container obj_outer = obj_bll.GetList(ilst_condition, "")[0];
                Assert.Equal(3, obj_outer.BoxCount);

                ilst_condition = new List<m_condition>();
                ilst_condition.Add(new m_condition("parentId", obj_outer.id));
                IList<m_container> ilst_inner = obj_bll.GetList(ilst_condition, " order by boxNo");
                Assert.Equal(3, ilst_inner.Count);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(str_boxNo, ilst_inner[i].parentBoxNo);
                    Assert.Equal(str_boxNo.Substring(0, 9) + (int.Parse(str_boxNo.Substring(9)) + i + 1).ToString().PadLeft(4, '0'), ilst_inner[i].boxNo);
                }
            }
            finally
            {
                RunSql("delete from tb_container where lotNo=@p0", str_tag);
            }
        }

        [Fact]
        public void Container_AddTranRollsBackWhenAnInnerBoxFails()
        {
            bll_container obj_bll = new bll_container();
            m_container obj_inner = NewBox(str_tag);
            // 超过列长度,第一个小箱写入失败
            obj_inner.item = new string('x', 60);
            try
            {
                Assert.ThrowsAny<Exception>(() => obj_bll.AddTran(NewBox(str_tag), obj_inner, 2, DateTime.Now.ToString("yyMMdd")));
                IList<m_condition> ilst_condition = new List<m_condition>();
                ilst_condition.Add(new m_condition("lotNo", str_tag));
                Assert.Equal(0, obj_bll.GetCount(ilst_condition));
            }
            finally
            {
                RunSql("delete from tb_container where lotNo=@p0", str_tag);
                DeleteErrLog("%item%");
            }
        }

        [Fact]
        public void Setting_BillNoFollowsTheHighestNumberOfItsFormat()
        {
            bll_setting obj_bll = new bll_setting();
            Assert.Equal("YY9XG[yy][mm][sn4]", obj_bll.GetModelByKey(m_billNoInfo.BillOfBoxNo).uvalue);

            // 前缀里的[按LIKE的[[]转义传给数据库
            string str_head = "T[" + str_tag.Substring(2, 6) + "]";
            Assert.Equal(str_head + "0001", obj_bll.GetBillNo(m_billNoInfo.BillOfPurchaseCode, str_head));
            bll_purchase_order_head obj_orderBll = new bll_purchase_order_head();
            m_purchase_order_head obj_order = new m_purchase_order_head();
            obj_order.orderNo = str_tag;
            obj_order.sysOrderNo = str_head + "0005";
            obj_order.createDate = DateTime.Now;
            obj_order.updateLastDate = DateTime.Now;
            int int_id = obj_orderBll.Add(obj_order);
            try
            {
                Assert.Equal(str_head + "0006", obj_bll.GetBillNo(m_billNoInfo.BillOfPurchaseCode, str_head));
            }
            finally
            {
                obj_orderBll.Delete(int_id);
            }
        }
    }
}
