/*
 * Serializes any object to JSON with Newtonsoft, taking only the indentation choice from the
 * setting flags.
 */
using LitJson;
using Newtonsoft.Json;

namespace LORMELIN.Helper
{
    /// <summary>
    /// JSON辅助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 转JSON:公共字段与可读属性都写出;FormatStructure时缩进
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="setting">设置</param>
        /// <returns>JSON字符串</returns>
        public static string ToJson(object obj, EToJsonSetting setting)
        {
            // Only the FormatStructure bit matters. FormatStructure|ExportPublicField gives
            // indented output, while 0 or ExportPublicField alone gives a single line.
            return JsonConvert.SerializeObject(obj, (setting & EToJsonSetting.FormatStructure) != 0 ? Formatting.Indented : Formatting.None);
        }
    }
}
