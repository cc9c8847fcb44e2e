// 替身(stand-in):原厂商的LitJson构建无法从任何注册源获得,此处只写出本项目文件用到的成员。
// 它们只是标记与选项,JSON的实际读写由Newtonsoft.Json完成(见LORMELIN.Helper.JsonHelper)。
using System;

namespace LitJson
{
    /// <summary>
    /// 导入特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ImportAttribute : Attribute
    {
        /// <summary>
        /// 是否导入
        /// </summary>
        public bool import;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="import">是否导入</param>
        public ImportAttribute(bool import) => this.import = import;
    }

    /// <summary>
    /// 成员JSON特性
    /// </summary>
    public class JsonAttribute : Attribute
    {
        /// <summary>
        /// 导出时忽略
        /// </summary>
        public bool exportIgnore;
    }

    /// <summary>
    /// 转JSON设置
    /// </summary>
    [Flags]
    public enum EToJsonSetting
    {
        /// <summary>
        /// 格式化结构(缩进)
        /// </summary>
        FormatStructure = 1,
        /// <summary>
        /// 导出公共字段
        /// </summary>
        ExportPublicField = 2,
        /// <summary>
        /// 非严格填充
        /// </summary>
        PaddingForNonstrict = 4,
    }
}
