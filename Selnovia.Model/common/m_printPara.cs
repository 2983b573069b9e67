/*
 * Bundles the arguments for one label print job. The only constructor requires all seven values
 * and copies each into a settable property without any checks.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 标签打印参数
    /// </summary>
    public class m_printPara
    {
        /// <summary>
        /// objDataTable and objList keep the very objects passed in, so later changes to those
        /// objects show up here.
        /// </summary>
        public m_printPara(string labName, string selectPrintName, DataTable objDataTable, IList<m_keyValue> objList, int int_printCount, int int_PageSize, int int_startRow)
        {
            this.labName = labName;
            this.selectPrintName = selectPrintName;
            this.objDataTable = objDataTable;
            this.objList = objList;
            this.int_printCount = int_printCount;
            this.int_PageSize = int_PageSize;
            this.int_startRow = int_startRow;
        }
        public string labName { get; set; }
        public string selectPrintName { get; set; }
        public DataTable objDataTable { get; set; }
        public IList<m_keyValue> objList { get; set; }
        public int int_printCount { get; set; }
        public int int_PageSize { get; set; }
        public int int_startRow { get; set; }
    }
}
