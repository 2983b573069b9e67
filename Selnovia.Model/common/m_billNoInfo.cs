/*
 * Names the setting keys used for bill numbering and maps a key to the table and column whose
 * numbers it governs.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 单据编号设置(tb_setting.ukey)
    /// </summary>
    public class m_billNoInfo
    {
        public const string BillOfBoxNo = "BillOfBoxNo";
        public const string BillOfOtherBoxNo = "BillOfOtherBoxNo";
        public const string BillOfOtherLotNo = "BillOfOtherLotNo";
        public const string BillOfPurchaseCode = "BillOfPurchaseCode";
        public const string BillOfGenProductDocNo = "BillOfGenProductDocNo";
        public const string BillOfServerGoodsPicPath = "BillOfServerGoodsPicPath";

        /// <summary>
        /// 单据编号所在的表(key)和字段(value)
        /// </summary>
        public static m_keyValue GetTableInfoBySettingName(string str_settingKey)
        {
            // Unknown keys throw an ApplicationException that names the key;
            // BillOfServerGoodsPicPath has no case here, so it throws as well. For example,
            // BillOfOtherLotNo maps to tb_container_other and lotNo.
            switch (str_settingKey)
            {
                case BillOfBoxNo: return new m_keyValue("tb_container", "boxNo");
                case BillOfOtherBoxNo: return new m_keyValue("tb_container_other", "boxNo");
                case BillOfOtherLotNo: return new m_keyValue("tb_container_other", "lotNo");
                case BillOfPurchaseCode: return new m_keyValue("tb_purchase_order_head", "sysOrderNo");
                case BillOfGenProductDocNo: return new m_keyValue("tb_genrate_lable_head", "docNo");
                default: throw new ApplicationException("没有该单据编号的设置:" + str_settingKey);
            }
        }
    }
}
