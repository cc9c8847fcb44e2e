namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 组件版本
    /// </summary>
    [LitJson.Import(true)]
    public class ComponentVersion
    {
        /// <summary>
        /// 版本名
        /// </summary>
        public string versionName { get; set; } = "";
        /// <summary>
        /// 该版本的组件
        /// </summary>
        public System.Collections.Generic.List<string> componentNames { get; set; } = new System.Collections.Generic.List<string>();
    }
}
