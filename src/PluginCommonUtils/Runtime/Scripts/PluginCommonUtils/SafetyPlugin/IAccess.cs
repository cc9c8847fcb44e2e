namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 访问权限接口
    /// </summary>
    public interface IAccess
    {
        /// <summary>
        /// 是否有权访问
        /// </summary>
        bool hasAccess { get; }
    }
}
