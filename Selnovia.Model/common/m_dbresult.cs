/*
 * Carries an operation's outcome. The parameterless constructor leaves IsSuccess false and the
 * rest null, and the four-argument constructor chains to the two-argument one before adding
 * FileName and IsTran.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public class m_dbresult
    {
        public m_dbresult()
        { }
        public m_dbresult(bool isSuccess, object resultValue)
        {
            IsSuccess = isSuccess;
            ResultValue = resultValue;
        }
        public m_dbresult(bool isSuccess, object resultValue, string fileName, bool isTran)
            : this(isSuccess, resultValue)
        {
            FileName = fileName;
            IsTran = isTran;
        }
        public bool IsSuccess { get; set; }
        public object ResultValue { get; set; }
        public string FileName { get; set; }
        public bool IsTran { get; set; }
    }
}
