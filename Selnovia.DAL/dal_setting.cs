/*
 * Reads and writes rows of tb_setting, where each setting is a uname/ukey/uvalue/description
 * record, and also keeps the registration code and hands out bill numbers built from formats
 * stored as settings. Each operation gets parameterized SQL as an m_sqlInfo from one of the static
 * GetSqlOf* builders, or writes the SQL inline, then runs it through SqlHelper on StrDBConnStr.
 * Result rows are turned into m_setting objects by GetObject. To make a bill number, the caller's
 * bill type is used as a setting key: its uvalue is a template, GenerateBillNo expands it to a
 * prefix, GetSnLength reads the serial width, and GetMaxBillNumber finds the next serial in the
 * target table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selnovia.DBUtility;
using System.Data;
using Selnovia.Model;
using Selnovia.Common;
using System.Collections;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:系统设置
    /// </summary>
    public class dal_setting : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr untouched, so queries use whatever DBManagerBase gives it.
        /// </summary>
        public dal_setting()
        { }


        /// <summary>
        /// 数据访问类:系统设置
        /// </summary>
        public dal_setting(string conn)
        {
            // Every query in this class runs on this connection string.
            this.StrDBConnStr = conn;
        }


        /// <summary>
        /// 检测记录是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">Id标识字段的值</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "tb_setting", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 查询数据总行数
        /// <param name="ilst_condition">查询条件</param>
        /// </summary>
        /// <returns>int</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm = null;
            // GetCondition turns the conditions into a where fragment and fills ilst_parm with its
            // parameters; both must travel together to SqlHelper.GetCount.
            string _where = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr, "tb_setting", _where, ilst_parm);
        }


        #region 获得实体 从DataRow中
        /// <summary>
        /// 获得实体 从DataRow中
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_setting GetObject(DataRow dr_row)
        {
            m_setting obj_model = new m_setting();
            // The select lists built in this class don't include orderNumber, so it is only filled
            // when the result set carries that column; otherwise it keeps its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // These five columns must be in the row, because DataRow's indexer throws on a missing
            // column name.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.uname = DBConvert.ToString(dr_row["uname"]);
            obj_model.ukey = DBConvert.ToString(dr_row["ukey"]);
            obj_model.uvalue = DBConvert.ToString(dr_row["uvalue"]);
            obj_model.description = DBConvert.ToString(dr_row["description"]);

            return obj_model;
        }
        #endregion


        #region SQL
        /// <summary>
        /// SQL:查询
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm = null;
            StringBuilder sb_Sql = new StringBuilder();

            //创建SQL
            sb_Sql.Append(@"select id,uname,ukey,uvalue,description 
                             FROM tb_setting where 1=1 ");

            sb_Sql.Append(GetCondition(ilst_condition, out ilst_parm));
            // The extra condition is appended word for word after the parameterized conditions, so
            // it must be SQL that fits at that point, for example an extra and-clause or an order
            // by.
            sb_Sql.Append(str_extraCondition);
            return new m_sqlInfo(sb_Sql.ToString(), ilst_parm);
        }

        /// <summary>
        /// SQL:增加
        /// </summary>
        /// <param name="m_setting"></param>
        /// <returns></returns> 
        internal static m_sqlInfo GetSqlOfAdd(m_setting obj_model)
        {
            #region SQL
            string str_sql = @"insert into tb_setting(
                            uname,ukey,uvalue,description)
                            values (
                            @uname,@ukey,@uvalue,@description);";
            #endregion
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@ukey", obj_model.ukey));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            ilst_parm.Add(new m_keyValue("@description", obj_model.description));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// SQL:更新
        /// </summary>
        /// <param name="m_setting"></param>
        internal static m_sqlInfo GetSqlOfUpdate(m_setting obj_model)
        {
            #region SQL
            // Rows are matched by ukey, not id, and ukey is set to its own value, so only uvalue
            // changes; uname and description stay as they were, and every row sharing the key is
            // updated.
            string str_sql = @"update tb_setting set 
                                ukey=@ukey
                                ,uvalue=@uvalue
                                 where ukey=@ukey";
            #endregion
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", obj_model.ukey));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// SQL:删除
        /// </summary>
        /// <param name="int_id"></param>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes by id, unlike the update, which matches rows by key.
            string str_sql = @"delete from tb_setting 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }
        #endregion

        /// <summary>
        /// 实体:系统设置
        /// </summary>
        /// <param name="int_id">Id标识字段</param>
        /// <returns>实体</returns>
        public m_setting GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks the setting up by id through the shared search SQL; the first matching row is
            // returned, or null when none match.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds_source.Tables[0].Rows.Count > 0)
            {
                DataRow _DataRow = ds_source.Tables[0].Rows[0];
                return GetObject(_DataRow);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 实体:系统设置(按键值)
        /// </summary>
        /// <param name="str_key">设置键</param>
        /// <returns>实体</returns>
        public m_setting GetModelByKey(string str_key)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 with no order by: if several rows share the key, which one comes back is left
            // to the database. Null is returned when the key is missing.
            strSql.Append("select  top 1 id,ukey,uvalue,uname,description ");
            strSql.Append(" from tb_setting  where ukey=@ukey ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", str_key));
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strSql.ToString(), ilst_parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow _DataRow = ds.Tables[0].Rows[0];
                return GetObject(_DataRow);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取列表:系统设置
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">附属查询条件</param>
        /// <returns></returns>
        public IList<m_setting> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_setting> lst_model = new List<m_setting>();
            // An empty result gives an empty list, never null.
            if (ds_source.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_source.Tables[0].Rows)
                {

                    lst_model.Add(GetObject(dr_row));
                }
            }
            return lst_model;
        }

        /// <summary>
        /// 获取列表:系统设置
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds_source.Tables[0];
        }

        /// <summary>
        /// 获取列表:系统设置
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页数</param>
        /// <param name="int_pageSize">每页记录数</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The total is counted with the same conditions, so recordCount covers all pages while
            // recordList holds only the requested page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            // The paging wrapper gets the plain search SQL, with no extra condition, and the
            // original parameter list is reused for it.
            string str_enablePageSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds_Result = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_enablePageSql, obj_sqlInfo.parm);

            IList<m_setting> lst_model = new List<m_setting>();
            if (ds_Result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_Result.Tables[0].Rows)
                {

                    lst_model.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = lst_model;
            return obj_pageInfo;
        }

        /// <summary>
        /// 获取列表:系统设置(返回Table表)
        /// </summary>
        public DataTable GetDataTableForTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Runs the same query as GetDataTable and returns the first table as it comes back.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds_source.Tables[0];
        }

        /// <summary>
        /// 新增:系统设置
        /// </summary>
        public int Add(m_setting obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object objResult = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(objResult);
        }
        /// <summary>
        /// 修改:系统设置
        /// </summary>
        public void Update(m_setting obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 批量修改:系统设置
        /// </summary>
        public void UpdateBatch(IList<m_setting> ilst_objModel)
        {
            // Each model becomes one m_keyValue holding its update SQL as key and its parameters
            // as value; all of them are handed to SqlHelper in a single ExecuteSqlTran call.
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            foreach (m_setting obj_model in ilst_objModel)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
                ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue, null);
        }
        /// <summary>
        /// 删除:系统设置
        /// </summary>
        /// <param name="int_id">Id标识字段</param>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        #region 注册系统


        /// <summary>
        /// 注册码
        /// </summary>
        private string str_register = "register";
        /// <summary>
        /// Same lookup as GetModelByKey with the registration key: the first row found, or null
        /// when none exists.
        /// </summary>
        public m_setting GetModelReg()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 id,ukey,uvalue,uname,description ");
            strSql.Append(" from tb_setting ");
            strSql.Append(" where ukey=@ukey");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", str_register));
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strSql.ToString(), ilst_parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow _DataRow = ds.Tables[0].Rows[0];
                return GetObject(_DataRow);
            }
            else
            {
                return null;
            }
        }

        public void Reg(string str_RegNo)
        {
            IList<m_keyValue> ilst_sql = new List<m_keyValue>();
            // Every existing registration row is deleted first, and then one new row is inserted,
            // both in the same ExecuteSqlTran call, so a successful call leaves a single row under
            // the key.
            string str_deleteSql = @"delete from tb_setting where ukey=@ukey";
            IList<m_keyValue> ilst_keyInfo = new List<m_keyValue>();
            ilst_keyInfo.Add(new m_keyValue("@ukey", str_register));
            ilst_sql.Add(new m_keyValue(str_deleteSql, ilst_keyInfo));

            #region SQL
            string str_insertSql = @"insert into tb_setting(
                            uname,ukey,uvalue,description)
                            values (
                            @uname,@ukey,@uvalue,@description);";
            #endregion
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", "注册码"));
            ilst_parm.Add(new m_keyValue("@ukey", str_register));
            ilst_parm.Add(new m_keyValue("@uvalue", str_RegNo));
            // The description field holds the time of registration in yyyy-MM-dd HH:mm:ss form.
            ilst_parm.Add(new m_keyValue("@description", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            ilst_sql.Add(new m_keyValue(str_insertSql, ilst_parm));

            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql, null);
        }
        #endregion

        #region 获取单据号


        /// <summary>
        /// 取单据号
        /// </summary>
        /// <param name="str_billType">单据类型</param>
        /// <param name="dt_billDate">订单日期</param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, DateTime dt_billDate)
        {


            // A setting whose ukey equals the bill type must exist; its uvalue is the bill format,
            // and the null returned for a missing key would fail at the next line.
            m_setting obj_modelSetting = GetModelByKey(str_billType);
            // The key of this pair is used as the table name and the value as the bill-number
            // column that GetMaxBillNumber searches.
            m_keyValue obj_modelKeyvalue = m_billNoInfo.GetTableInfoBySettingName(str_billType);

            int int_snLength = GetSnLength(obj_modelSetting.uvalue);
            // Example with template AB[sn3]: GenerateBillNo gives prefix AB and GetSnLength gives
            // 3; if the largest matching number is AB007, the next serial is 8 and the result is
            // AB008.
            string str_billFormat = GenerateBillNo(obj_modelSetting.uvalue, dt_billDate);
            int int_maxBillNum = GetMaxBillNumber(str_billFormat, obj_modelKeyvalue.key.ToString(), obj_modelKeyvalue.value.ToString(), int_snLength);
            // D formatting left-pads with zeros to the serial width. A serial that needs more
            // digits, such as 1000 with width 3, makes a longer string, and that is caught just
            // below.
            string orderNumber = string.Format("{0:D" + int_snLength + "}", int_maxBillNum);
            if (orderNumber.Length > int_snLength)
            {
                throw new ApplicationException("单据序号已超出最大值,请在系统设置扩充单据格式");
            }
            return str_billFormat + orderNumber;

        }

        /// <summary>
        /// 获取单据号
        /// </summary>
        /// <param name="str_billType"></param>
        /// <param name="str_BillFormatHead"></param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, string str_BillFormatHead)
        {
            // Same as the three-argument overload with no extra where text.
            return GetBillNo(str_billType, str_BillFormatHead, "");
        }

        /// <summary>
        /// 获取单据格式
        /// </summary>
        /// <param name="str_billType">单据类型</param>
        /// <returns></returns>
        public string GetSettingValue(string str_billType)
        {
            m_setting obj_modelSetting = GetModelByKey(str_billType);
            // Throws if no setting has this key, because the lookup returns null.
            return obj_modelSetting.uvalue;
        }
        /// <summary>
        /// 获取单据号
        /// </summary>
        /// <param name="str_billType">单据类型</param>
        /// <param name="str_BillFormatHead">单据号前缀</param>
        /// <param name="str_where">附属查询条件</param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, string str_BillFormatHead, string str_where)
        {


            m_setting obj_modelSetting = GetModelByKey(str_billType);
            m_keyValue obj_modelKeyvalue = m_billNoInfo.GetTableInfoBySettingName(str_billType);

            // Only the serial width comes from the stored format; the prefix is the caller's
            // string as given, with no date placeholders expanded.
            int int_snLength = GetSnLength(obj_modelSetting.uvalue);
            string str_billFormat = str_BillFormatHead;
            int int_maxBillNum = GetMaxBillNumber(str_billFormat, obj_modelKeyvalue.key.ToString(), obj_modelKeyvalue.value.ToString(), int_snLength, str_where);
            string orderNumber = string.Format("{0:D" + int_snLength + "}", int_maxBillNum);
            if (orderNumber.Length > int_snLength)
            {
                throw new ApplicationException("单据序号已超出最大值,请在系统设置扩充单据格式");
            }
            return str_billFormat + orderNumber;

        }




        /// <summary>
        /// 得到某一字段最大序列
        /// </summary>
        /// <param name="str_billFormat">单据编号字段计算值</param>
        /// <param name="tableName">表名</param>
        /// <param name="billNoColumnName">列名</param>
        /// <param name="SnLength">SN字段长度</param>
        /// <returns>生成单据号字段值</returns>
        private int GetMaxBillNumber(string str_billFormat, string tableName, string billNoColumnName, int SnLength, string str_where)
        {
            IList<m_keyValue> ilst_parm = null;
            IList<m_condition> ilst_condition = new List<m_condition>();
            // In a SQL Server LIKE pattern a lone [ opens a character class, so each literal [ in
            // the prefix is written as [[] to be matched as itself.
            ilst_condition.Add(new m_condition(billNoColumnName, str_billFormat.Replace("[", "[[]"), m_condition.EnumType.Like));

            StringBuilder sb = new StringBuilder();
            // Only values whose length is the prefix length plus the serial width count. Because
            // they share that width and prefix, the string max also carries the highest serial.
            // str_where is appended as raw text after the length test, so it must begin with its
            // own connector.
            sb.Append(
                    string.Format(@"select max({0}) from {1} where len({0})={2}{3}",
                    billNoColumnName, tableName, str_billFormat.Length + SnLength, str_where));

            string str_where1 = GetCondition(ilst_condition, out ilst_parm);
            sb.Append(str_where1);
            

            // A null result means no bill number matched yet, so the sequence starts at 1.
            string strReturnBillNo = (string)SqlHelper.ExecuteForScalarNone(StrDBConnStr, sb.ToString(), ilst_parm);
            if (strReturnBillNo == null)
                return 1;
            else
                return int.Parse(strReturnBillNo.Substring(str_billFormat.Length)) + 1;
        }

        /// <summary>
        /// 得到某一字段最大序列
        /// </summary>
        /// <param name="str_billFormat">单据编号字段计算值</param>
        /// <param name="tableName">表名</param>
        /// <param name="billNoColumnName">列名</param>
        /// <param name="SnLength">SN字段长度</param>
        /// <returns>生成单据号字段值</returns>
        private int GetMaxBillNumber(string str_billFormat, string tableName, string billNoColumnName, int SnLength)
        {
            return GetMaxBillNumber(str_billFormat, tableName, billNoColumnName, SnLength, "");

        }


        /// <summary>
        /// 生成单据号
        /// </summary>
        /// <param name="str_Format">单据格式</param>
        /// <returns></returns>
        public static string GenerateBillNo(string str_Format, DateTime _Date)
        {
            // Placeholders are case-sensitive. [yy] and [yyyy] become a two- or four-digit year,
            // [mm] becomes a two-digit month and [dd] a two-digit day. The [snN] markers are
            // dropped, so the result is only the prefix: PO[yy][mm][sn3] becomes PO followed by
            // four date digits.
            string str_retureBillNumber = str_Format.Replace("[yy]", _Date.ToString("yy"));
            str_retureBillNumber = str_retureBillNumber.Replace("[yyyy]", _Date.ToString("yyyy"));
            str_retureBillNumber = str_retureBillNumber.Replace("[mm]", _Date.ToString("MM"));
            str_retureBillNumber = str_retureBillNumber.Replace("[dd]", _Date.ToString("dd"));
            str_retureBillNumber = str_retureBillNumber.Replace("[sn2]", "");
            str_retureBillNumber = str_retureBillNumber.Replace("[sn3]", "");
            str_retureBillNumber = str_retureBillNumber.Replace("[sn4]", "");
            str_retureBillNumber = str_retureBillNumber.Replace("[sn5]", "");
            str_retureBillNumber = str_retureBillNumber.Replace("[sn6]", "");
            return str_retureBillNumber;
        }

        /// <summary>
        /// 获取SN长度
        /// </summary>
        /// <param name="str_BillKey">单据格式</param>
        /// <returns></returns>
        public int GetSnLength(string str_BillKey)
        {

            // Markers are checked from [sn2] to [sn6] and the first one found sets the width; a
            // format with none of them throws.
            if (str_BillKey.Trim().IndexOf("[sn2]") != -1)
            {
                return 2;
            }
            if (str_BillKey.Trim().IndexOf("[sn3]") != -1)
            {
                return 3;
            }
            if (str_BillKey.Trim().IndexOf("[sn4]") != -1)
            {
                return 4;
            }
            if (str_BillKey.Trim().IndexOf("[sn5]") != -1)
            {
                return 5;
            }
            if (str_BillKey.Trim().IndexOf("[sn6]") != -1)
            {
                return 6;
            }
            throw new ApplicationException("获取单据SN号参数出错!");
        }
        #endregion

    }
}
