/*
 * Adds no members, so it has exactly the fields and properties of m_operationErrLog.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_operationLog:操作日志实体类,字段与操作错误日志(m_operationErrLog)相同
	/// </summary>
	public class m_operationLog : m_operationErrLog
	{
		public m_operationLog()
		{}
	}
}
