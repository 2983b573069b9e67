using System;
using System.Collections.Generic;

using Selnovia.Model.common;
using Selnovia.BLL;

namespace Selnovia.Forms.mg_log
{
    /// <summary>
    /// 操作日志:与错误日志同样的列表,数据来自按天的XML日志文件(bll_operationLog),条件的key为m_operationLog的属性名
    /// </summary>
    public class list_operationLog : list_errorLog
    {
        bll_operationLog objBllLog = new bll_operationLog();

        public list_operationLog()
        {
            this.Name = "list_operationLog";
            this.Text = "操作日志";
            str_descriptionHeader = "操作内容";
            str_orderColumn = "operationDate";
        }

        protected override m_pageInfo GetListForPage()
        {
            return objBllLog.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
        }

        protected override IList<m_conditionByForm> GetConditions()
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            // The log lives in XML day files and is filtered in memory: keys are property names, and
            // a date is compared on as many characters as the value has (yyyy-MM-dd).
            ilstCon.Add(new m_conditionByForm("operationDate", dtp_begin.Text, dtp_begin, ">="));
            ilstCon.Add(new m_conditionByForm("operationDate", dtp_end.Text, dtp_end, "<="));
            ilstCon.Add(new m_conditionByForm("description", txt_keyWord.Text, txt_keyWord, m_condition.EnumType.Like));
            return ilstCon;
        }
    }
}
