namespace Selnovia.Common.helper
{
    /// <summary>
    /// 帮助类的命名空间(BLL引用)
    /// </summary>
    public static class HelperInfo
    { }
}
