/*
 * Extends m_packing_list with an order number, goods id and goods code, so one object carries both
 * the packing fields and these three.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_order_packing_list:订单装箱单实体类,装箱单(m_packing_list)的字段加上订单号和商品
	/// </summary>
	public class m_order_packing_list : m_packing_list
	{
		public m_order_packing_list()
		{}
		#region Model
		private string _orderno;
		private int _goodsid;
		private string _goodscode;
		public string orderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		public int goodsId
		{
			set{ _goodsid=value;}
			get{return _goodsid;}
		}
		public string goodsCode
		{
			set{ _goodscode=value;}
			get{return _goodscode;}
		}
		#endregion Model

	}
}
