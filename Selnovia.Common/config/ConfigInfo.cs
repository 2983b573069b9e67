namespace Selnovia.Common.config
{
    /// <summary>
    /// 配置的命名空间(BLL引用)
    /// </summary>
    public static class ConfigInfo
    { }
}
