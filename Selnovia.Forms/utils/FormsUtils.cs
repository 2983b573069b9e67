namespace Selnovia.Forms.utils
{
    /// <summary>
    /// 工具类的命名空间(frmImportGoodsFromExcel引用;ExcelReader在cmn_fun中)
    /// </summary>
    public static class FormsUtils
    { }
}
