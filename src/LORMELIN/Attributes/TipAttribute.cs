using LORMELIN.Languages;

namespace LORMELIN.Attributes
{
    /// <summary>
    /// 提示
    /// </summary>
    public class TipAttribute : LanguageAttribute
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="chinese">中文</param>
        public TipAttribute(string chinese) : base(chinese) { }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="chinese">中文</param>
        /// <param name="english">英文</param>
        public TipAttribute(string chinese, string english) : base(chinese, english) { }
    }
}
