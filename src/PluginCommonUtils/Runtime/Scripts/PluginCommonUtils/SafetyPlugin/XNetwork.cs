using LORMELIN.Net;

namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 网络通信默认信息
    /// </summary>
    public class XNetworkDefaultInfo
    {
        /// <summary>
        /// 默认端口
        /// </summary>
        public const int DefaultPort = 6868;
        /// <summary>
        /// 默认XR端口
        /// </summary>
        public const int DefaultXRPort = 16820;
    }
}
