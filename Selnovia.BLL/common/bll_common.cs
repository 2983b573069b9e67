namespace Selnovia.BLL.common
{
    /// <summary>
    /// 通用业务的命名空间(Common_Fun、CommonCodeSoftPrint引用)
    /// </summary>
    public static class bll_common
    { }
}
