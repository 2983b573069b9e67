namespace Selnovia.Model.vo
{
    /// <summary>
    /// 视图对象的命名空间(Common_Fun引用)
    /// </summary>
    public static class m_vo
    { }
}
