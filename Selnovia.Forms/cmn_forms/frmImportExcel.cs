/*
 * Imports goods records or stock-in detail lines from an Excel sheet into the database, using the
 * two labels in panel_importType to pick the import and btn_ImportData to run it. Clicking a label
 * stores its Name in the hidden txt_ImportDataType box, shows a sample picture of the expected
 * sheet layout, and shows the receipt-number panel only for detail import. The import button
 * branches on that stored name. Each import reads the sheet into a DataSet, rejects it on the
 * first failed check, queues parameterised SQL in a list, and sends the whole list to
 * CommonBLLFun.ExecuteSqlTran only after every row has passed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using Selnovia.Common;
using static Selnovia.Common.CommonValue;
using System.Windows.Forms;
using Selnovia.BLL.cmn_fun;
using System.Text;
using Selnovia.Model.common;

namespace Selnovia.Forms.cmn_forms
{
    public partial class frmImportExcel : System.Windows.Forms.Form
    {
        public frmImportExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The switch value is the Name of the last clicked label, or "lab_goods" from the designer
        /// default. ToLower is why the detail case is spelled "lab_importdetail" although the label
        /// is named lab_importDetail. Any other text does nothing.
        /// </summary>
        private void btn_ImportData_Click(object sender, EventArgs e)
        {
            switch (txt_ImportDataType.Text.ToLower())
            {
                case "lab_goods":
                    ImportGoods();
                    break;
                case "lab_importdetail":
                    // The file dialog opens here, before Import_Importdetail checks the receipt
                    // number. The text box itself is passed so the method can read the number and
                    // focus the box.
                    Import_Importdetail(Common_Fun.GetOpenFilePath(), txt_LinkNo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 导入并存档
        /// </summary>
        private void ImportGoods()
        {
            // Validation failures throw and land in the catch at the end, so a single bad cell
            // aborts the whole sheet and nothing is queued or executed.
            try
            { 
                IList<m_condition> conds = new List<m_condition>();
                IList<m_keyValue> lstSql = new List<m_keyValue>();
                IList<m_keyValue> pKeyValue = new List<m_keyValue>();
                string strSql = "";
                //报表文件
                string xlsFilePath = Common_Fun.GetOpenFilePath();
                // A blank or whitespace-only path stops the import before the sheet is read.
                if (xlsFilePath.Trim() == "")
                {
                    Common_Fun.addMsg("请选择Excel数据源!", enumIconType.error);
                    return;
                }
                //excel 数据源
                string columns = "[序号],[货品类别],[货品代号],[货品名称],[货品描述],[单位],[内装数量],[进货价],[销售价],[库存上限],[库存下限]";
                // Only the listed columns are read. Every later check and insert works on
                // Tables[0] of this DataSet.
                DataSet dsSource = Common_Fun.ImportFromExcel(columns, xlsFilePath, "C");
                if (dsSource.Tables[0].Rows.Count == 0)
                {
                    Common_Fun.addMsg("数据源没有记录!", enumIconType.error);
                    return;
                }
                //检查
                if (dsSource.Tables[0].Select("[货品代号] is null").Length > 0 || dsSource.Tables[0].Select("[货品代号]=''").Length > 0)
                {
                    // Each required-text check counts both null cells and empty strings, so a cell
                    // holding "" fails just as a missing one does.
                    throw new Exception("存在[货品代号]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("[货品类别] is null").Length > 0 || dsSource.Tables[0].Select("[货品类别]=''").Length > 0)
                {
                    throw new Exception("存在[货品类别]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("[货品名称] is null").Length > 0 || dsSource.Tables[0].Select("[货品名称]=''").Length > 0)
                {
                    throw new Exception("存在[货品名称]为空的记录,不能导入.");
                }
                // A pack quantity of 0 is reported with the "empty" message together with nulls.
                // The following check then catches negatives, e.g. -2 passes the =0 test but fails
                // <1.
                if (dsSource.Tables[0].Select("[内装数量] is null").Length > 0 || dsSource.Tables[0].Select("Convert([内装数量],'System.Int32')=0").Length > 0)
                {
                    throw new Exception("存在[内装数量]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("Convert([内装数量],'System.Int32')<1").Length > 0)
                {
                    throw new Exception("存在[ 内装数量小于1 ]的记录,不能导入.");
                }

                // Rejects any row whose lower stock limit exceeds its upper one, e.g. lower 50
                // with upper 20.
                if (dsSource.Tables[0].Select("Convert([库存下限],'System.Int32')>Convert([库存上限],'System.Int32')").Length > 0)
                {
                    throw new Exception("存在[ 库存下限大于库存上限 ]的记录,不能导入.");
                }
                conds = new List<m_condition>();
                conds.Add(new m_condition("1", "1"));
                // All goods types are loaded once and used as an in-memory lookup, so each sheet
                // row needs no database query to decide whether its category must be created.
                DataTable dtGoodsType = CommonBLLFun.ExecuteForDataTable("select id,uname,orderby,parentId,goodsCodeRule from tb_goods_type where 1=1 ", conds, "");
                if (dtGoodsType.Rows.Count < 1)
                {
                    Common_Fun.addMsg("货品类别信息表无记录,导入失败!", enumIconType.warning);
                    return;
                }
                conds = new List<m_condition>();
                conds.Add(new m_condition("1", "1"));
                // Existing codes and names are loaded for the duplicate checks in the loop.
                DataTable dtGoods = CommonBLLFun.ExecuteForDataTable("select id,goodsCode,goodsName from tb_goods where 1=1 ", conds, "");
                // Conflicts are gathered across all rows first, so one message can list every bad
                // code or name.
                IList<string> lstErr_goodsCode = new List<string>();
                IList<string> lstErr_goodsName = new List<string>();

                DataRow[] drs;
                foreach (DataRow dr in dsSource.Tables[0].Rows)
                {
                    // A code conflicts if it already exists in tb_goods or occurs more than once
                    // in the sheet. The sheet Select also matches the current row, hence ">1". For
                    // example, "A01" on two rows gives 2 and is listed once thanks to Contains.
                    // Single quotes are doubled so the value can sit inside the filter string.
                    if (dtGoods.Select("goodsCode='" + DBConvert.ToString(dr["货品代号"]).Replace("'", "''") + "'").Length > 0 ||
                        dsSource.Tables[0].Select("货品代号='" + DBConvert.ToString(dr["货品代号"]).Replace("'", "''") + "'").Length > 1
                        )
                    {
                        if (!lstErr_goodsCode.Contains(DBConvert.ToString(dr["货品代号"])))
                        {
                            lstErr_goodsCode.Add(DBConvert.ToString(dr["货品代号"]));
                        }
                    }
                    // Same rule for names: already in tb_goods, or repeated within the sheet.
                    if (dtGoods.Select("goodsName='" + DBConvert.ToString(dr["货品名称"]).Replace("'", "''") + "'").Length > 0 ||
                        dsSource.Tables[0].Select("货品名称='" + DBConvert.ToString(dr["货品名称"]).Replace("'", "''") + "'").Length > 1)
                    {
                        if (!lstErr_goodsName.Contains(DBConvert.ToString(dr["货品名称"])))
                        {
                            lstErr_goodsName.Add(DBConvert.ToString(dr["货品名称"]));
                        }
                    }
                    //检查是否已经存在货品类别,不存在则新增一条记录
                    drs = dtGoodsType.Select("uname='" + DBConvert.ToString(dr["货品类别"]).Replace("'", "''") + "'");
                    // An unknown category gets an insert queued with orderby 0, parentId 0 and an
                    // empty code rule and description.
                    if (drs.Length < 1)
                    {
                        strSql = @"insert into tb_goods_type
                                              (uname,orderby,parentId,goodsCodeRule,description) 
                                               values 
                                              (@uname,@orderby,@parentId,@goodsCodeRule,@description)";

                        pKeyValue = new List<m_keyValue>();
                        pKeyValue.Add(new m_keyValue("@uname", DBConvert.ToString(dr["货品类别"])));
                        pKeyValue.Add(new m_keyValue("@orderby", 0));
                        pKeyValue.Add(new m_keyValue("@parentId", 0));
                        pKeyValue.Add(new m_keyValue("@goodsCodeRule", ""));
                        pKeyValue.Add(new m_keyValue("@description", ""));
                        lstSql.Add(new m_keyValue(strSql, pKeyValue));
                        // Adding the new category to the cached table makes later rows with the
                        // same category match at the Select above, so it is inserted only once.
                        // Its id is set to the table's current row count, and nothing later in
                        // this method reads it.
                        DataRow drAdd = dtGoodsType.NewRow();
                        drAdd["id"] = dtGoodsType.Rows.Count;
                        drAdd["uname"] = DBConvert.ToString(dr["货品类别"]);
                        drAdd["orderby"] = 0;
                        drAdd["parentId"] = 0;
                        drAdd["goodsCodeRule"] = "";
                        dtGoodsType.Rows.Add(drAdd);
                    }
                    
                    // goodsTypeId is resolved inside the SQL by looking the category name up in
                    // tb_goods_type. A category created for this sheet is queued in lstSql ahead
                    // of this statement.
                    strSql = @"INSERT INTO tb_goods
                                            (goodsTypeId,
                                             goodsCode,
                                             goodsName,
                                             description,
                                             unit,
                                             packQty,
                                             inPrice,
                                             salePrice,
                                             upQty,
                                             downQty,
                                             remark,
                                             custom1,
                                             custom2,
                                             custom3)

                                    select  (SELECT id
                                              FROM   tb_goods_type
                                              WHERE  uname = @goodsTypeName),
                                             @goodsCode,
                                             @goodsName,
                                             @description,
                                             @unit,
                                             @packQty,
                                             @inPrice,
                                             @salePrice,
                                             @upQty,
                                             @downQty,
                                             @remark,
                                             @custom1,
                                             @custom2,
                                             @custom3";
                    pKeyValue = new List<m_keyValue>();
                    pKeyValue.Add(new m_keyValue("@goodsTypeName", DBConvert.ToString(dr["货品类别"])));
                    pKeyValue.Add(new m_keyValue("@goodsCode", DBConvert.ToString(dr["货品代号"])));
                    pKeyValue.Add(new m_keyValue("@goodsName", DBConvert.ToString(dr["货品名称"])));
                    pKeyValue.Add(new m_keyValue("@description", DBConvert.ToString(dr["货品描述"])));
                    pKeyValue.Add(new m_keyValue("@unit", DBConvert.ToString(dr["单位"])));
                    // Numeric columns go through DBConvert. remark and the three custom fields are
                    // always written as empty strings.
                    pKeyValue.Add(new m_keyValue("@packQty", DBConvert.ToInt32(dr["内装数量"])));
                    pKeyValue.Add(new m_keyValue("@inPrice", DBConvert.ToDecimal(dr["进货价"])));
                    pKeyValue.Add(new m_keyValue("@salePrice", DBConvert.ToDecimal(dr["销售价"])));
                    pKeyValue.Add(new m_keyValue("@upQty", DBConvert.ToInt32(dr["库存上限"])));
                    pKeyValue.Add(new m_keyValue("@downQty", DBConvert.ToInt32(dr["库存下限"])));
                    pKeyValue.Add(new m_keyValue("@remark", ""));
                    pKeyValue.Add(new m_keyValue("@custom1", ""));
                    pKeyValue.Add(new m_keyValue("@custom2", ""));
                    pKeyValue.Add(new m_keyValue("@custom3", ""));
                    lstSql.Add(new m_keyValue(strSql, pKeyValue));
                }
                // Conflicts are reported only after the loop and abort before anything runs,
                // including queued category inserts. Code conflicts are reported first, so if both
                // kinds exist only the code message is shown.
                if (lstErr_goodsCode.Count > 0)
                {
                    StringBuilder stb = new StringBuilder();
                    foreach (string strSS in lstErr_goodsCode)
                    {
                        // Each entry is followed by a comma, e.g. "A01,B02," directly followed by
                        // "导入失败!".
                        stb.Append(strSS + ",");
                    }
                    Common_Fun.addMsg("以下货品代号存在重复: " + stb.ToString() + "导入失败!", enumIconType.warning);
                    return;
                }
                if (lstErr_goodsName.Count > 0)
                {
                    StringBuilder stb = new StringBuilder();
                    foreach (string strSS in lstErr_goodsName)
                    {
                        stb.Append(strSS + ",");
                    }
                    Common_Fun.addMsg("以下货品名称存在重复: " + stb.ToString() + "导入失败!", enumIconType.warning);
                    return;
                }
                if (lstSql.Count > 0)
                {
                    Global.DBLinkName = "";
                    // All queued category and goods statements go to ExecuteSqlTran together as
                    // one list.
                    m_sqlTransReturn rst = CommonBLLFun.ExecuteSqlTran(lstSql, null);
                }
                // The count is the number of sheet rows, not statements. For example, 10 rows that
                // create 2 new categories queue 12 statements but report 10.
                Common_Fun.addMsg(dsSource.Tables[0].Rows.Count.ToString() + " 条货品信息导入成功!", enumIconType.ok);
                
            }
            catch(Exception eMsg)
            {
                // Validation exceptions and any error thrown while reading or executing are shown
                // here with the failure prefix.
                Common_Fun.addMsg("货品信息导入失败:"+eMsg.Message.ToString(), enumIconType.warning);
            }
               
        }
        /// <summary>
        /// Imports detail lines for one existing stock-in receipt. The checks run in this order:
        /// receipt number, head record, file, consistent prices, required fields, no existing
        /// lines, goods exist. Missing storage locations are created, and every row is inserted
        /// under the receipt's headId.
        /// </summary>
        public void Import_Importdetail(string _fileName, TextBox txtBox_LinkNo)
        {
            try
            {
                IList<m_condition> conds = new List<m_condition>();
                IList<m_keyValue> lstSql = new List<m_keyValue>();
                IList<m_keyValue> pKeyValue = new List<m_keyValue>();
                string strSql = "";
                int headId = 0;
                // An empty receipt number returns focus to the box so the user can type one.
                if (txtBox_LinkNo.Text.Trim() == "")
                {
                    Common_Fun.addMsg("关联入库单号不能为空!", enumIconType.warning);
                    txtBox_LinkNo.Focus();
                    return;
                }
                conds = new List<m_condition>();
                conds.Add(new m_condition("importNo", txtBox_LinkNo.Text.Trim()));
                // The trimmed receipt number is passed as an importNo condition. The first row
                // returned supplies headId.
                DataTable dtHead = CommonBLLFun.ExecuteForDataTable("select id,importNo from tb_warehouse_import_head where 1=1 ", conds, "");
                if (dtHead.Rows.Count < 1)
                {
                    Common_Fun.addMsg("关联入库单号未找到,请登陆主系统创建[入库单据]!", enumIconType.warning);
                    return;
                }
                headId = DBConvert.ToInt32(dtHead.Rows[0]["id"]);
                //报表文件
                string xlsFilePath = _fileName;
                if (xlsFilePath.Trim() == "")
                {
                    Common_Fun.addMsg("请选择Excel数据源!", enumIconType.error);
                    return;
                }
                //excel 数据源
                string columns = "[序号],[货品代号],[货品名称],[货品描述],[单位],[内装数量],[入库数量],[进货价],[存放库位编码]";
                DataSet dsSource = Common_Fun.ImportFromExcel(columns, xlsFilePath, "C");
                if (dsSource.Tables[0].Rows.Count == 0)
                {
                    Common_Fun.addMsg("数据源没有记录!", enumIconType.error);
                    return;
                }
                //检查是否存在相同货品两种不同价格
                strSql = @"SELECT [货品代号],
                                   COUNT(*) AS iCount
                            FROM   (SELECT [货品代号],
                                           [进货价],
                                           COUNT(*) AS iCount
                                    FROM   {0}
                                    GROUP  BY [货品代号],
                                              [进货价]) a
                            GROUP  BY [货品代号]
                            HAVING COUNT(*) > 1";
                // Finds goods codes that carry more than one distinct purchase price in the sheet.
                // For example, B02 at 5 and at 6 forms two inner groups, giving an outer count of
                // 2, which exceeds 1 and is reported. The query text is passed with its {0} table
                // name unfilled.
                DataTable dsExists = Common_Fun.GetDataTableForExcel(strSql, xlsFilePath);
                StringBuilder stb;
                
                if (dsExists.Rows.Count > 0)
                {
                    stb = new StringBuilder();
                    foreach (DataRow dr in dsExists.Rows)
                    {
                        // Codes are joined with trailing commas, as in the goods import messages.
                        stb.Append(dr["货品代号"] + ",");
                    }
                    Common_Fun.addMsg("以下货品在同一份单据存在两种或两种以上的价格: " + stb.ToString() + "导入失败!", enumIconType.warning);
                    return;
                }
                //检查是否有错误记录
                if (dsSource.Tables[0].Select("[货品代号] is null").Length > 0 || dsSource.Tables[0].Select("[货品代号]=''").Length > 0)
                {
                    throw new Exception("存在[货品代号]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("[货品名称] is null").Length > 0 || dsSource.Tables[0].Select("[货品名称]=''").Length > 0)
                {
                    throw new Exception("存在[货品名称]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("[内装数量] is null").Length > 0 || dsSource.Tables[0].Select("Convert([内装数量],'System.Int32')=0").Length > 0)
                {
                    throw new Exception("存在[内装数量]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("Convert([内装数量],'System.Int32')<1").Length > 0)
                {
                    throw new Exception("存在[ 内装数量小于1 ]的记录,不能导入.");
                }
                // Stock-in quantity must be non-null and not 0. The next check rejects negatives,
                // e.g. -5 passes the =0 test but fails <0.
                if (dsSource.Tables[0].Select("[入库数量] is null").Length > 0 || dsSource.Tables[0].Select("Convert([入库数量],'System.Int32')=0").Length > 0)
                {
                    throw new Exception("存在[入库数量]为空的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("Convert([入库数量],'System.Int32')<0").Length > 0)
                {
                    throw new Exception("存在[ 入库数量为负数 ]的记录,不能导入.");
                }
                if (dsSource.Tables[0].Select("[存放库位编码] is null").Length > 0 || dsSource.Tables[0].Select("[存放库位编码]=''").Length > 0)
                {
                    throw new Exception("存在[存放库位编码]为空的记录,不能导入.");
                }
                conds = new List<m_condition>();
                conds.Add(new m_condition("1", "1"));
                // Locations are cached in memory the same way as goods types in ImportGoods, so
                // each missing code is created only once.
                DataTable dtLocation = CommonBLLFun.ExecuteForDataTable("select id,locationCode,uname,capacity,parentId,orderby,isEnable,uremark from tb_location where 1=1 ", conds, "");
                if (dtLocation.Rows.Count < 1)
                {
                    Common_Fun.addMsg("库位信息表无记录,导入失败!", enumIconType.warning);
                    return;
                }
                conds = new List<m_condition>();
                conds.Add(new m_condition("1", "1"));
                // Only goods codes are loaded. Names from the sheet are stored as given and never
                // checked here.
                DataTable dtGoods = CommonBLLFun.ExecuteForDataTable("select id,goodsCode from tb_goods where 1=1 ", conds, "");
                conds = new List<m_condition>();
                conds.Add(new m_condition("headId", headId));
                // Any existing line for this head blocks the import, so a receipt can be filled
                // from a sheet only once.
                DataTable dtHeadDetail = CommonBLLFun.ExecuteForDataTable("select id,headId,goodsCode from tb_warehouse_import_detail where 1=1 ", conds, "");
                if (dtHeadDetail.Rows.Count > 0)
                {
                    Common_Fun.addMsg("关联单号已存在记录,不允许导入!", enumIconType.error);
                    return;
                }
                IList<string> lstErr_goodsCode = new List<string>();
                IList<string> lstErr_goodsName = new List<string>();

                DataRow[] drs;
                foreach (DataRow dr in dsSource.Tables[0].Rows)
                {
                    // Unlike the goods import, a code may repeat across rows. The price check
                    // above only requires that repeats share one price. The code must, however,
                    // already exist in tb_goods.
                    if (dtGoods.Select("goodsCode='" + DBConvert.ToString(dr["货品代号"]).Replace("'", "''") + "'").Length < 1
                        )
                    {
                        if (!lstErr_goodsCode.Contains(DBConvert.ToString(dr["货品代号"])))
                        {
                            lstErr_goodsCode.Add(DBConvert.ToString(dr["货品代号"]));
                        }
                    }
                    //检查是否已经存在库位编码,不存在则新增一条记录
                    drs = dtLocation.Select("locationCode='" + DBConvert.ToString(dr["存放库位编码"]).Replace("'", "''") + "'");
                    // A missing location is created with its code also used as its name, capacity
                    // 9999, parentId 0 and isEnable 1.
                    if (drs.Length < 1)
                    {
                        strSql = @"insert into tb_location
                                              (locationCode,uname,capacity,parentId,orderby,isEnable,uremark) 
                                               values 
                                              (@locationCode,@uname,@capacity,@parentId,@orderby,@isEnable,@uremark)";

                        pKeyValue = new List<m_keyValue>();
                        pKeyValue.Add(new m_keyValue("@locationCode", DBConvert.ToString(dr["存放库位编码"])));
                        pKeyValue.Add(new m_keyValue("@uname", DBConvert.ToString(dr["存放库位编码"])));
                        pKeyValue.Add(new m_keyValue("@capacity", 9999));
                        pKeyValue.Add(new m_keyValue("@parentId", 0));
                        pKeyValue.Add(new m_keyValue("@orderby", 0));
                        pKeyValue.Add(new m_keyValue("@isEnable", 1));
                        pKeyValue.Add(new m_keyValue("@uremark", ""));
                        
                        lstSql.Add(new m_keyValue(strSql, pKeyValue));
                        // Caching the new location stops later rows with the same code from
                        // queueing a second insert. The id assigned is not read later in this
                        // method.
                        DataRow drAdd = dtLocation.NewRow();
                        drAdd["id"] = dtLocation.Rows.Count;
                        drAdd["locationCode"] = DBConvert.ToString(dr["存放库位编码"]);
                        drAdd["uname"] = DBConvert.ToString(dr["存放库位编码"]);
                        drAdd["capacity"] = 9999;
                        drAdd["parentId"] = 0;
                        drAdd["orderby"] = 0;
                        drAdd["isEnable"] = 1;
                        drAdd["uremark"] = "";
                        dtLocation.Rows.Add(drAdd);
                    }

                    // One detail row is written per sheet row, linked by headId and carrying the
                    // sheet's code, name and other text as given.
                    strSql = @"INSERT INTO tb_warehouse_import_detail
                                            (headId,
                                             goodsCode,
                                             goodsName,
                                             description,
                                             unit,
                                             packQty,
                                             qty,
                                             inPrice,
                                             locationCode,
                                             creator,
                                             createTime,
                                             custom1,
                                             custom2,
                                             custom3
                                             )
                                    select   @headId,
                                             @goodsCode,
                                             @goodsName,
                                             @description,
                                             @unit,
                                             @packQty,
                                             @qty,
                                             @inPrice,
                                             @locationCode,
                                             @creator,
                                             @createTime,
                                             @custom1,
                                             @custom2,
                                             @custom3";
                    pKeyValue = new List<m_keyValue>();
                    pKeyValue.Add(new m_keyValue("@headId", headId));
                    pKeyValue.Add(new m_keyValue("@goodsCode", DBConvert.ToString( dr["货品代号"])));
                    pKeyValue.Add(new m_keyValue("@goodsName", DBConvert.ToString(dr["货品名称"])));
                    pKeyValue.Add(new m_keyValue("@description", DBConvert.ToString(dr["货品描述"])));
                    pKeyValue.Add(new m_keyValue("@unit", DBConvert.ToString(dr["单位"])));
                    pKeyValue.Add(new m_keyValue("@packQty", DBConvert.ToInt32(dr["内装数量"])));
                    pKeyValue.Add(new m_keyValue("@qty", DBConvert.ToInt32(dr["入库数量"])));
                    pKeyValue.Add(new m_keyValue("@inPrice", DBConvert.ToDecimal(dr["进货价"])));
                    pKeyValue.Add(new m_keyValue("@locationCode", DBConvert.ToString(dr["存放库位编码"])));
                    // creator comes from Global.userName. createTime is formatted as yyyy-MM-dd
                    // before DBConvert.ToDateTime converts it back, which drops the time of day.
                    pKeyValue.Add(new m_keyValue("@creator", DBConvert.ToString(Global.userName)));
                    pKeyValue.Add(new m_keyValue("@createTime", DBConvert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"))));
                    pKeyValue.Add(new m_keyValue("@custom1", ""));
                    pKeyValue.Add(new m_keyValue("@custom2", ""));
                    pKeyValue.Add(new m_keyValue("@custom3", ""));
                    lstSql.Add(new m_keyValue(strSql, pKeyValue));
                }
                // Unknown goods abort before execution, so the queued location inserts are
                // discarded too.
                if (lstErr_goodsCode.Count > 0)
                {
                    StringBuilder stb1 = new StringBuilder();
                    foreach (string strSS in lstErr_goodsCode)
                    {
                        stb1.Append(strSS + ",");
                    }
                    Common_Fun.addMsg("以下货品在货品信息中不存在: " + stb1.ToString() + "导入失败!", enumIconType.warning);
                    return;
                }
                if (lstSql.Count > 0)
                {
                    Global.DBLinkName = "";
                    m_sqlTransReturn rst = CommonBLLFun.ExecuteSqlTran(lstSql, null);
                }
                // As in the goods import, the reported count is the number of sheet rows.
                Common_Fun.addMsg(dsSource.Tables[0].Rows.Count.ToString() + " 条入库明细导入成功!", enumIconType.ok);

            }
            catch (Exception eMsg)
            {
                // Check failures and read or execution errors are all shown here as a warning.
                Common_Fun.addMsg("入库信息导入失败:" + eMsg.Message.ToString(), enumIconType.warning);
            }

        }



        /// <summary>
        /// The label click handlers are wired at load time.
        /// </summary>
        private void frmImportExcel_Load(object sender, EventArgs e)
        {
            regLabClick();
        }
        void regLabClick()
        {
            // Each control in panel_importType is cast to Label, so the panel must hold only
            // labels. The designer puts exactly two there.
            foreach (Label lab in panel_importType.Controls)
            {
                // Clicking either label selects that import type.
                lab.Click += new EventHandler((object theSender, EventArgs theE) => 
                {
                    foreach (Label lab1 in panel_importType.Controls)
                    {
                        // Every label is reset to the unselected colour before the clicked one is
                        // highlighted.
                        lab1.BackColor = Color.LightSeaGreen; 
                    }
                    ((Label)theSender).BackColor = Color.LightSalmon;
                    // The hidden text box carries the selection to btn_ImportData_Click.
                    txt_ImportDataType.Text = ((Label)theSender).Name;
                    // The receipt-number panel is shown only for detail import, the one import
                    // that needs a number.
                    panel_link.Visible = false;
                    if (((Label)theSender).Name == "lab_importDetail")
                    {
                        panel_link.Visible = true;
                    }
                    // Shows a sample of the expected sheet, loaded from the doc folder under
                    // ApplicationPath and named after the label, e.g. lab_importDetail.bmp.
                    picBox_goods.Image = Image.FromFile(System.IO.Path.Combine(Global.ApplicationPath, "doc", ((Label)theSender).Name + ".bmp"));
                });
            }
            // The initial picture matches the designer default of "lab_goods" in
            // txt_ImportDataType and the LightSalmon highlight already set on lab_goods.
            picBox_goods.Image = Image.FromFile(System.IO.Path.Combine(Global.ApplicationPath, "doc", "lab_goods.bmp"));
        }
    }
}
