/*
 * Reads and writes container label records in a SQL Server database. Queries go through the
 * v_container_other view, while all inserts, updates and deletes target tb_container_other. Static
 * GetSqlOf* builders each return an m_sqlInfo holding SQL text plus named parameters, and the
 * public methods pass that pair to SqlHelper along with StrDBConnStr, so a connection string must
 * be in place before any public call. Rows read back become Model.m_container_other objects
 * through GetObject. Id lists that are spliced into SQL text instead of bound are first reduced to
 * integers by ToSafeIdList, and AddTran and DeleteTran queue one statement per box or id and run
 * them all in one SqlHelper transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Selnovia.DBUtility;
using Selnovia.Common;
using CommonValue = Selnovia.Common.CommonValue;
using Selnovia.Model.common;

namespace Selnovia.DAL
{
    /// <summary>
    /// 物料标签数据访问类
    /// </summary>
    public class dal_container_other : cmn_fun.DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr at whatever the base class DBManagerBase provides, so every call on
        /// an instance built this way uses that value.
        /// </summary>
        public dal_container_other()
        { }

        /// <summary>
        /// 构造方法,传入数据库连接字符串
        /// </summary>
        /// <param name="conn">数据库连接字符串</param>
        public dal_container_other(string conn)
        {
            // Every SqlHelper call in this class reads StrDBConnStr, so the string given here
            // decides which database all methods of this instance use.
            this.StrDBConnStr = conn;
        }

        /// <summary>
        /// 判断某个字段值是否存在
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            //根据指定条件返回结果
            return SqlHelper.IsExist(this.StrDBConnStr, "v_container_other", str_fieldName, obj_value, int_id);
        }

        #region  BasicMethod

        /// <summary>
        /// 得到结果集总行数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // GetCondition fills this with the named parameters that belong to the placeholders in
            // the condition text it returns.
            IList<m_keyValue> ilst_parms;
            // This uses the same GetCondition call as GetSqlOfSearch, so a count here covers the
            // rows a search with the same conditions and no extra text returns, which is how
            // GetListForPage fills recordCount.
            string str_condition = GetCondition(ilst_condition, out ilst_parms); //获取条件

            //执行并返回结果
            return SqlHelper.GetCount(this.StrDBConnStr, "v_container_other", str_condition, ilst_parms);
        }

        /// <summary>
        /// 获取一行数据的实体对象
        /// </summary>
        /// <param name="dr_row">包含数据行的DataRow</param>
        private Model.m_container_other GetObject(DataRow dr_row)
        {
            // Maps one result row onto a new model. Only orderNumber, parentBoxNo and
            // containerName are guarded by a column check; every other column is read
            // unconditionally, so a DataTable missing any of them makes the DataRow indexer throw.
            Model.m_container_other obj_model = new Model.m_container_other();

            // orderNumber is not in GetSqlOfSearch's select list, so it is filled only when the
            // row's table happens to carry that column; otherwise the model keeps its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = Common.DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            // parentBoxNo and containerName are selected by GetSqlOfSearch, so rows from this
            // class's own searches always pass these checks.
            if (dr_row.Table.Columns.Contains("parentBoxNo"))
            {
                obj_model.parentBoxNo = Common.DBConvert.ToString(dr_row["parentBoxNo"]);
            }

            if (dr_row.Table.Columns.Contains("containerName"))
            {
                obj_model.containerName = Common.DBConvert.ToString(dr_row["containerName"]);
            }

            // Each value goes through Common.DBConvert, which turns the database object into the
            // model field's int or string type.
            obj_model.id = Common.DBConvert.ToInt32(dr_row["id"]);
            obj_model.uflg = Common.DBConvert.ToInt32(dr_row["uflg"]);
            obj_model.secCodeIsModel = Common.DBConvert.ToString(dr_row["secCodeIsModel"]);
            obj_model.boxNo = Common.DBConvert.ToString(dr_row["boxNo"]);
            obj_model.parentId = Common.DBConvert.ToInt32(dr_row["parentId"]);
            obj_model.item = Common.DBConvert.ToString(dr_row["item"]);
            obj_model.secCode = Common.DBConvert.ToString(dr_row["secCode"]);
            obj_model.lotNo = Common.DBConvert.ToString(dr_row["lotNo"]);
            obj_model.model = Common.DBConvert.ToString(dr_row["model"]);
            obj_model.packQty = Common.DBConvert.ToInt32(dr_row["packQty"]);
            obj_model.qty = Common.DBConvert.ToInt32(dr_row["qty"]);
            obj_model.unit = Common.DBConvert.ToString(dr_row["unit"]);
            obj_model.special = Common.DBConvert.ToString(dr_row["special"]);
            obj_model.vendorCode = Common.DBConvert.ToString(dr_row["vendorCode"]);
            obj_model.barCode1 = Common.DBConvert.ToString(dr_row["barCode1"]);
            obj_model.barCode2 = Common.DBConvert.ToString(dr_row["barCode2"]);
            obj_model.barCode3 = Common.DBConvert.ToString(dr_row["barCode3"]);
            obj_model.isPrint = Common.DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.againPrint = Common.DBConvert.ToInt32(dr_row["againPrint"]);


            obj_model.customerPN = Common.DBConvert.ToString(dr_row["customerPN"]);
            obj_model.manufacturePN = Common.DBConvert.ToString(dr_row["manufacturePN"]);
            obj_model.manufacture = Common.DBConvert.ToString(dr_row["manufacture"]);
            obj_model.dateCode = Common.DBConvert.ToString(dr_row["dateCode"]);
            obj_model.origin = Common.DBConvert.ToString(dr_row["origin"]);
            obj_model.udate = Common.DBConvert.ToString(dr_row["udate"]);
            obj_model.originCity = Common.DBConvert.ToString(dr_row["originCity"]);
            obj_model.lineName = Common.DBConvert.ToString(dr_row["lineName"]);
            obj_model.creator = Common.DBConvert.ToString(dr_row["creator"]);
            // createDate is the only column tested for DBNull here; when it is null, the model's
            // createDate keeps its default instead of being converted.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = Common.DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return obj_model;
        }

        /// <summary>
        /// 将逗号分隔的ID串整理为只含整数的ID串
        /// </summary>
        private static string ToSafeIdList(string str_JoinId)
        {
            // Null or empty input is returned as is, without splitting.
            if (string.IsNullOrEmpty(str_JoinId))
            {
                return str_JoinId;
            }

            List<string> lst_id = new List<string>();
            // Each comma-separated token is trimmed of spaces and single quotes and kept only if
            // int.TryParse accepts it. Worked example: "12, '7',x,,003" yields "12,7,3", because
            // the non-numeric and blank tokens drop out and leading zeros vanish when the parsed
            // int is written back.
            foreach (string str_id in str_JoinId.Split(','))
            {
                int int_id;
                if (int.TryParse(str_id.Trim(' ', '\''), out int_id))
                {
                    lst_id.Add(int_id.ToString());
                }
            }

            // Only re-formatted integers reach this join, so the returned text holds digits, minus
            // signs and commas, and the batch methods concatenate it directly into their where
            // clauses.
            return string.Join(",", lst_id.ToArray());
        }

        /// <summary>
        /// 获取查询数据的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // This receives the parameters for the placeholders GetCondition writes. The extra
            // condition string contributes text only, so it cannot rely on parameters of its own.
            IList<m_keyValue> ilst_parms;

            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();

            // "where 1=1" gives the appended condition fragments a where clause to join onto.
            // udatePrint is computed by the server: CONVERT style 121 into varchar(10) keeps only
            // the year-month-day part of getdate(), and replace turns its dashes into dots, so the
            // column shows the current server date rather than a stored value. GetObject does not
            // read udatePrint, so only GetDataTable callers see it.
            str_SqlText.Append("select id,uflg,secCodeIsModel,boxNo,parentId,containerName,parentBoxNo,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,isPrint,againPrint,customerPN,manufacturePN,dateCode,manufacture,origin,udate,(replace(CONVERT(varchar(10), getdate(), 121),'-','.')) as udatePrint,originCity,lineName,creator,createDate \r\n                              From v_container_other where 1=1 ");
            str_SqlText.Append(GetCondition(ilst_condition, out ilst_parms));

            //处理传入的额外条件
            str_SqlText.Append(str_extraCondition);

            // The extra condition was appended raw after the generated conditions and can
            // therefore add further filters or trailing clauses. The returned parameters come only
            // from GetCondition.
            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取插入数据的SQL以及参数
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(Model.m_container_other obj_model)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // The insert lists every stored column except id, so id is produced by the database.
            str_SqlText.Append("insert into tb_container_other(");
            str_SqlText.Append("uflg,secCodeIsModel,boxNo,parentId,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,customerPN,manufacturePN,dateCode,manufacture,origin,udate,originCity,lineName,isPrint,againPrint,creator,createDate)");
            str_SqlText.Append(" values (");
            // The trailing "select @@identity" makes the batch return the identity value created
            // by this insert, which Add reads as a scalar. The placeholders follow the order of
            // the column list above.
            str_SqlText.Append("@uflg,@secCodeIsModel,@boxNo,@parentId,@item,@secCode,@lotNo,@model,@packQty,@qty,@unit,@special,@vendorCode,@barCode1,@barCode2,@barCode3,@customerPN,@manufacturePN,@dateCode,@manufacture,@origin,@udate,@originCity,@lineName,@isPrint,@againPrint,@creator,@createDate);select @@identity");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_parms.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_parms.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parms.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parms.Add(new m_keyValue("@item", obj_model.item));
            ilst_parms.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parms.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parms.Add(new m_keyValue("@model", obj_model.model));
            ilst_parms.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_parms.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@special", obj_model.special));
            ilst_parms.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parms.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parms.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parms.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parms.Add(new m_keyValue("@customerPN", obj_model.customerPN));
            ilst_parms.Add(new m_keyValue("@manufacturePN", obj_model.manufacturePN));
            ilst_parms.Add(new m_keyValue("@dateCode", obj_model.dateCode));
            ilst_parms.Add(new m_keyValue("@manufacture", obj_model.manufacture));
            ilst_parms.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@OriginCity", obj_model.originCity));
            ilst_parms.Add(new m_keyValue("@lineName", obj_model.lineName));
            ilst_parms.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parms.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            // creator is taken from CommonValue.Global.OperaUser rather than from obj_model, so
            // any creator the model carries is ignored on insert.
            ilst_parms.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // createDate is passed from the model as is. AddTran sets it before building its
            // inserts, while Add writes whatever the caller filled in.
            ilst_parms.Add(new m_keyValue("@createDate", obj_model.createDate));

            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取修改数据的SQL以及参数
        /// </summary>
        /// <param name="obj_model">对象实体类</param>
        internal static m_sqlInfo GetSqlOfUpdate(Model.m_container_other obj_model)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // Rewrites every editable column of the one row chosen by id. creator and createDate
            // are not in the set list, so they keep the values written at insert time.
            str_SqlText.Append("update tb_container_other set ");
            str_SqlText.Append("uflg=@uflg,");
            str_SqlText.Append("secCodeIsModel=@secCodeIsModel,");
            str_SqlText.Append("boxNo=@boxNo,");
            str_SqlText.Append("parentId=@parentId,");
            str_SqlText.Append("item=@item,");
            str_SqlText.Append("secCode=@secCode,");
            str_SqlText.Append("lotNo=@lotNo,");
            str_SqlText.Append("model=@model,");
            str_SqlText.Append("packqty=@packqty,");
            str_SqlText.Append("qty=@qty,");
            str_SqlText.Append("unit=@unit,");
            str_SqlText.Append("special=@special,");
            str_SqlText.Append("vendorCode=@vendorCode,");
            str_SqlText.Append("barCode1=@barCode1,");
            str_SqlText.Append("barCode2=@barCode2,");
            str_SqlText.Append("barCode3=@barCode3,");
            str_SqlText.Append("customerPN=@customerPN,");
            str_SqlText.Append("manufacturePN=@manufacturePN,");
            str_SqlText.Append("dateCode=@dateCode,");
            str_SqlText.Append("manufacture=@manufacture,");
            str_SqlText.Append("origin=@origin,");
            str_SqlText.Append("udate=@udate,");
            str_SqlText.Append("originCity=@originCity,");
            str_SqlText.Append("lineName=@lineName,");
            str_SqlText.Append("isPrint=@isPrint,");
            str_SqlText.Append("againPrint=@againPrint");
            str_SqlText.Append(" where id=@id ");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            // @id binds the where clause, so obj_model.id must be the key of an existing row; with
            // no match, the update changes nothing.
            ilst_parms.Add(new m_keyValue("@id", obj_model.id));
            ilst_parms.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_parms.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_parms.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parms.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parms.Add(new m_keyValue("@item", obj_model.item));
            ilst_parms.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parms.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parms.Add(new m_keyValue("@model", obj_model.model));
            ilst_parms.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_parms.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@special", obj_model.special));
            ilst_parms.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parms.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parms.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parms.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parms.Add(new m_keyValue("@customerPN", obj_model.customerPN));
            ilst_parms.Add(new m_keyValue("@manufacturePN", obj_model.manufacturePN));
            ilst_parms.Add(new m_keyValue("@dateCode", obj_model.dateCode));
            ilst_parms.Add(new m_keyValue("@manufacture", obj_model.manufacture));
            ilst_parms.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@originCity", obj_model.originCity));
            ilst_parms.Add(new m_keyValue("@lineName", obj_model.lineName));
            ilst_parms.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parms.Add(new m_keyValue("@againPrint", obj_model.againPrint));

            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取批量修改标签的SQL
        /// </summary>
        /// <param name="obj_model">对象实体类</param>
        internal static m_sqlInfo GetSqlOfBatchUpdate(Model.m_container_other obj_model, string str_JoinId)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // Applies one model's values to every row in the id list, so all those rows end up
            // with the same boxNo, lotNo, quantities and other fields. Only their id, creator and
            // createDate stay as they were.
            str_SqlText.Append("update tb_container_other set ");
            str_SqlText.Append("uflg=@uflg,");
            str_SqlText.Append("secCodeIsModel=@secCodeIsModel,");
            str_SqlText.Append("boxNo=@boxNo,");
            str_SqlText.Append("parentId=@parentId,");
            str_SqlText.Append("item=@item,");
            str_SqlText.Append("secCode=@secCode,");
            str_SqlText.Append("lotNo=@lotNo,");
            str_SqlText.Append("model=@model,");
            str_SqlText.Append("packqty=@packqty,");
            str_SqlText.Append("qty=@qty,");
            str_SqlText.Append("unit=@unit,");
            str_SqlText.Append("special=@special,");
            str_SqlText.Append("vendorCode=@vendorCode,");
            str_SqlText.Append("barCode1=@barCode1,");
            str_SqlText.Append("barCode2=@barCode2,");
            str_SqlText.Append("barCode3=@barCode3,");
            str_SqlText.Append("isPrint=@isPrint,");
            str_SqlText.Append("customerPN=@customerPN,");
            str_SqlText.Append("manufacturePN=@manufacturePN,");
            str_SqlText.Append("dateCode=@dateCode,");
            str_SqlText.Append("manufacture=@manufacture,");
            str_SqlText.Append("origin=@origin,");
            str_SqlText.Append("udate=@udate,");
            str_SqlText.Append("originCity=@originCity,");
            str_SqlText.Append("lineName=@lineName,");
            str_SqlText.Append("againPrint=@againPrint");
            // The id list is concatenated into the statement text instead of being bound, so it
            // passes through ToSafeIdList first; for example, "5,'9'" becomes "where id in (5,9)".
            str_SqlText.Append(" where id in (" + ToSafeIdList(str_JoinId) + ") ");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            // Unlike GetSqlOfUpdate, there is no @id parameter, because the literal list in the
            // where clause selects the rows.
            ilst_parms.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_parms.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_parms.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parms.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parms.Add(new m_keyValue("@item", obj_model.item));
            ilst_parms.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parms.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parms.Add(new m_keyValue("@model", obj_model.model));
            ilst_parms.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_parms.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@special", obj_model.special));
            ilst_parms.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parms.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parms.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parms.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parms.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parms.Add(new m_keyValue("@customerPN", obj_model.customerPN));
            ilst_parms.Add(new m_keyValue("@manufacturePN", obj_model.manufacturePN));
            ilst_parms.Add(new m_keyValue("@dateCode", obj_model.dateCode));
            ilst_parms.Add(new m_keyValue("@manufacture", obj_model.manufacture));
            ilst_parms.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@OriginCity", obj_model.originCity));
            ilst_parms.Add(new m_keyValue("@lineName", obj_model.lineName));
            ilst_parms.Add(new m_keyValue("@againPrint", obj_model.againPrint));

            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取批量打印时修改打印次数的SQL
        /// </summary>
        /// <param name="str_JoinId">逗号分隔的ID串</param>
        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // Adds one to isPrint for each listed row. isnull makes a NULL count start from 0, so
            // NULL becomes 1 and 2 becomes 3.
            str_SqlText.Append("update tb_container_other set ");
            str_SqlText.Append("isPrint=isnull(isPrint,0)+1");
            // @id is bound to 1 below, so "1=@id" is always true and only the id list decides
            // which rows change.
            str_SqlText.Append(" where 1=@id ");
            str_SqlText.Append("  and id in (" + ToSafeIdList(str_JoinId) + ") ");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            // This constant is the statement's only bound parameter and exists to satisfy the
            // "1=@id" placeholder.
            ilst_parms.Add(new m_keyValue("@id", 1));

            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }
        
        /// <summary>
        /// 获取修改数据的SQL以及参数
        /// </summary>
        /// <param name="obj_model">对象实体类</param>
        internal static m_sqlInfo GetSqlOfUpdateParentId(Model.m_container_other obj_model)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // Changes only parentId of the row whose id matches, leaving all label fields and
            // counters untouched; within this class, UpdateOnlyParentId is its caller.
            str_SqlText.Append("update tb_container_other set ");
            str_SqlText.Append("parentId=@parentId ");
            str_SqlText.Append(" where id=@id ");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@id", obj_model.id));
            ilst_parms.Add(new m_keyValue("@parentId", obj_model.parentId));

            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取修改数据的SQL以及参数(只修改标签)
        /// </summary>
        /// <param name="obj_model">对象实体类</param>
        internal static m_sqlInfo GetSqlOfUpdateOnlyLable(Model.m_container_other obj_model)
        {
            //SQL语句
            StringBuilder str_SqlText = new StringBuilder();
            // Rewrites the label fields of one row but does not set uflg, boxNo, parentId, qty,
            // isPrint, againPrint, creator or createDate, so those stored values survive a label
            // edit.
            str_SqlText.Append("update tb_container_other set ");
            str_SqlText.Append("item=@item,");
            str_SqlText.Append("secCode=@secCode,");
            str_SqlText.Append("secCodeIsModel=@secCodeIsModel,");
            str_SqlText.Append("lotNo=@lotNo,");
            str_SqlText.Append("model=@model,");
            str_SqlText.Append("packqty=@packqty,");
            str_SqlText.Append("unit=@unit,");
            str_SqlText.Append("special=@special,");
            str_SqlText.Append("vendorCode=@vendorCode,");
            str_SqlText.Append("barCode1=@barCode1,");
            str_SqlText.Append("barCode2=@barCode2,");
            str_SqlText.Append("barCode3=@barCode3,");
            str_SqlText.Append("customerPN=@customerPN,");
            str_SqlText.Append("manufacturePN=@manufacturePN,");
            str_SqlText.Append("dateCode=@dateCode,");
            str_SqlText.Append("manufacture=@manufacture,");
            str_SqlText.Append("origin=@origin,");
            str_SqlText.Append("udate=@udate,");
            str_SqlText.Append("originCity=@originCity,");
            str_SqlText.Append("lineName=@lineName");
            str_SqlText.Append(" where id=@id ");

            //查询条件
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@id", obj_model.id));
            ilst_parms.Add(new m_keyValue("@item", obj_model.item));
            ilst_parms.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parms.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_parms.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parms.Add(new m_keyValue("@model", obj_model.model));
            ilst_parms.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@special", obj_model.special));
            ilst_parms.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parms.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parms.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parms.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parms.Add(new m_keyValue("@customerPN", obj_model.customerPN));
            ilst_parms.Add(new m_keyValue("@manufacturePN", obj_model.manufacturePN));
            ilst_parms.Add(new m_keyValue("@dateCode", obj_model.dateCode));
            ilst_parms.Add(new m_keyValue("@manufacture", obj_model.manufacture));
            ilst_parms.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@originCity", obj_model.originCity));
            ilst_parms.Add(new m_keyValue("@lineName", obj_model.lineName));
            
            return new m_sqlInfo(str_SqlText.ToString(), ilst_parms);
        }

        /// <summary>
        /// 获取删除数据的SQL以及参数
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes a single row by a bound id. Delete runs this statement alone, while
            // DeleteTran queues one copy per id.
            string str_SqlText = @"delete from tb_container_other 
                               where id=@id";

            // Each call builds a fresh parameter list, so the statements DeleteTran queues do not
            // share parameter objects.
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_SqlText, ilst_parms);
        }
        #endregion  BasicMethod

        //=================================================对外公开接口==================================================

        #region 对外公开的方法

        /// <summary>
        /// 获取单条数据的实体对象
        /// </summary>
        public Model.m_container_other GetModel(int int_id)
        {
            // Reuses the search SQL with a single id condition and no extra text, so the row comes
            // through the view with the same columns GetList sees.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, "");

            //执行并返回结果
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql.sql, sql.parm);

            //获取数据
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped; any further matches are ignored.
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            else
            {
                // A missing id gives null rather than an exception, so callers must check the
                // result before using it.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.m_container_other> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行并返回结果
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql.sql, sql.parm);

            // An empty result yields an empty list rather than null, so callers can iterate
            // without a null check.
            IList<Model.m_container_other> ilst_result = new List<Model.m_container_other>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                //获取数据
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(dr));
                }
            }

            return ilst_result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行并返回结果
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql.sql, sql.parm);

            //结果集
            return ds.Tables[0];
        }

        /// <summary>
        /// 捞取分页数据
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页索引</param>
        /// <param name="int_pageSize">每页条数</param>
        /// <param name="str_orderByField">用于排序的字段名</param>
        /// <param name="bool_IsDesc">排序是升序还是降序</param>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            //结果对象
            m_pageInfo obj_result = new m_pageInfo();

            //总记录数
            obj_result.recordCount = GetCount(ilst_condition);

            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfSearch(ilst_condition, "");

            //分页SQL语句
            string str_querySql = cmn_fun.CommonDALFun.EnablePageForSQL(sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            //执行并返回结果
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_querySql, sql.parm);

            //结果集
            IList<Model.m_container_other> ilst_result = new List<Model.m_container_other>();
            // The page's rows are mapped the same way as in GetList, while the total in
            // recordCount came from a separate GetCount query with the same conditions.
            if (ds.Tables[0].Rows.Count > 0)
            {
                //获取数据
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(dr));
                }
            }
            // When the requested page has no rows, recordList is an empty list and recordCount
            // still holds the total.
            obj_result.recordList = ilst_result;

            //返回页实体对象
            return obj_result;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.m_container_other obj_model)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfAdd(obj_model);

            //执行并返回结果
            object obj_result = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sql.sql, sql.parm);

            // The scalar from "select @@identity" is converted to int, so the return value is the
            // new row's id.
            return Common.DBConvert.ToInt32(obj_result);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public m_dbresult AddTran(Model.m_container_other obj_model,int int_BoxQty,string str_YMD,int int_Type)
        {
            //获取下一个箱号
            string str_NextBoxNo = new dal_setting().GetBillNo(m_billNoInfo.BillOfOtherBoxNo, DateTime.Now);

            //获取下一个批次号
            string str_NextLotNo = new dal_setting().GetBillNo(m_billNoInfo.BillOfOtherLotNo, "1T" + str_YMD + obj_model.originCity + obj_model.lineName);

            // createDate is set once before the loop, so every box inserted by this call shares
            // the same timestamp. That value is also what the returned m_dbresult carries.
            obj_model.createDate = Common.DBConvert.ToDateTimeByFormat(DateTime.Now);

            // Each entry pairs one insert's SQL text with its parameter list, the form
            // ExecuteSqlTran takes. After the loop, all entries run in one ExecuteSqlTran call;
            // its return value is not inspected, and true is reported once the call returns.
            IList<m_keyValue> ilst_result = new List<m_keyValue>();
            // i is the offset added to the starting box and lot numbers (0 for the first box), and
            // j counts boxes from 1 to int_BoxQty. With int_BoxQty of 0 or less, the loop does not
            // run and no inserts are queued.
            int i=0;
            int j=1;
            while (j <= int_BoxQty)
            {
                #region 箱号
                // Keeps the first 9 characters of the next box number as a prefix, parses the rest
                // as an int, adds i and left-pads to 4 digits. For example, a tail of "0042" gives
                // "0042", "0043" and "0044" for three boxes, and a sum above 9999 widens to 5
                // digits. A box number shorter than 9 characters makes Substring throw.
                obj_model.boxNo = str_NextBoxNo.Substring(0, 9) + (Common.DBConvert.ToInt32(str_NextBoxNo.Substring(9)) + i).ToString().PadLeft(4, '0');
                #endregion

                #region 批次号
                // With int_Type 0, the caller's lotNo is kept for every box and only its length is
                // checked; any other value generates a lot number per box.
                if (int_Type == 0)
                {
                    if (obj_model.lotNo.Length < 11)
                    {
                        // Throwing here happens before any insert runs, because statements are
                        // executed only after the loop, so nothing is written.
                        throw new ApplicationException("批次号长度不能小于11位!");
                    }
                }
                else
                {
                    // Keeps all but the last 3 characters of the generated lot number, parses
                    // those 3 as an int, adds i and pads to 3 digits. For example, a tail of "007"
                    // gives "007" and "008" for two boxes, and a sum above 999 widens the tail to
                    // 4 digits. The lot key passed to GetBillNo is "1T" followed by str_YMD,
                    // originCity and lineName.
                    obj_model.lotNo = str_NextLotNo.Substring(0, str_NextLotNo.Length - 3) + (Common.DBConvert.ToInt32(str_NextLotNo.Substring(str_NextLotNo.Length - 3)) + i).ToString().PadLeft(3, '0');

                    // The same 11-character minimum is applied to the generated value; as above,
                    // failing it writes nothing.
                    if (obj_model.lotNo.Length < 11)
                    {
                        throw new ApplicationException("批次号长度不能小于11位!");
                    }
                }
                #endregion

                // Every insert from this method writes the fixed texts "barCode1", "barCode2" and
                // "barCode3" into the bar-code columns, replacing whatever the caller set.
                obj_model.barCode1 = "barCode1";
                obj_model.barCode2 = "barCode2";
                obj_model.barCode3 = "barCode3";

                // The model is reused across iterations, but GetSqlOfAdd reads its fields into a
                // new parameter list at this call, so each queued insert keeps the box and lot
                // numbers of its own iteration.
                m_sqlInfo sql = GetSqlOfAdd(obj_model);
                ilst_result.Add(new m_keyValue(sql.sql, sql.parm));

                i++;
                j++;
            }

            //事务执行全部插入SQL语句
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_result, null);

            //返回结果
            return new m_dbresult(true, obj_model.createDate);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public void Update(Model.m_container_other obj_model)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfUpdate(obj_model);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void BatchUpdate(Model.m_container_other obj_model,string str_joinId)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfBatchUpdate(obj_model, str_joinId);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 修改数据 (只修改标签）
        /// </summary>
        public void UpdateOnlyLable(Model.m_container_other obj_model)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfUpdateOnlyLable(obj_model);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 批量打印时修改打印次数
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfUpdatePrintCount(str_JoinId);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }
        
        /// <summary>
        /// Rewrites only parentId of the row whose id equals obj_model.id; no other field of the
        /// model is read.
        /// </summary>
        public void UpdateOnlyParentId(Model.m_container_other obj_model)
        {
            //获取SQL以及参数
            m_sqlInfo sql = GetSqlOfUpdateParentId(obj_model);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            //获取sql
            m_sqlInfo sql = GetSqlOfDelete(int_id);

            //执行并返回结果
            SqlHelper.ExecuteSql(this.StrDBConnStr, sql.sql, sql.parm);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            // Each id gets its own parameterized delete, and all of them are sent together as one
            // ExecuteSqlTran batch, whose m_sqlTransReturn is handed back to the caller.
            IList<m_keyValue> ilst_DeleteSql = new List<m_keyValue>();

            // An empty id list produces no statements. A repeated id adds a second delete, which
            // finds no row once the first has run.
            foreach (int i in ilstId)
            {
                // Reuses the single-row builder, so each queued delete carries its own @id value
                // rather than an id list in the SQL text.
                m_sqlInfo obj_DeleteSql = GetSqlOfDelete(i);
                ilst_DeleteSql.Add(new m_keyValue(obj_DeleteSql.sql, obj_DeleteSql.parm));
            }

            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_DeleteSql, null);
        }

        #endregion
    }
}
