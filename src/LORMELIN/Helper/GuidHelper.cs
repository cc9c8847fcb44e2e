using System;

namespace LORMELIN.Helper
{
    /// <summary>
    /// GUID辅助类
    /// </summary>
    public static class GuidHelper
    {
        /// <summary>
        /// 获取新的GUID字符串
        /// </summary>
        /// <returns></returns>
        public static string GetNewGuid() => Guid.NewGuid().ToString();
    }
}
