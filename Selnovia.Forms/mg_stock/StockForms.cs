namespace Selnovia.Forms.mg_stock
{
    /// <summary>
    /// 库存管理的命名空间(frmMain引用)
    /// </summary>
    public static class StockForms
    { }
}
