using LORMELIN.Languages;

namespace LORMELIN.Attributes
{
    /// <summary>
    /// 名称
    /// </summary>
    public class NameAttribute : LanguageAttribute
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="chinese">中文</param>
        public NameAttribute(string chinese) : base(chinese) { }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="chinese">中文</param>
        /// <param name="english">英文</param>
        public NameAttribute(string chinese, string english) : base(chinese, english) { }
    }
}
