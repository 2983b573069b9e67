namespace Selnovia.BLL.cmn
{
    /// <summary>
    /// 通用业务的命名空间(Common_Fun引用)
    /// </summary>
    public static class bll_cmn
    { }
}
