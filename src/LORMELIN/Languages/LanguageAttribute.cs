using System;
using System.Reflection;

namespace LORMELIN.Languages
{
    /// <summary>
    /// 语言特性:按语言顺序(中文,英文)保存文本
    /// </summary>
    public abstract class LanguageAttribute : Attribute
    {
        /// <summary>
        /// 各语言文本
        /// </summary>
        public string[] texts;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="texts">各语言文本</param>
        protected LanguageAttribute(params string[] texts) => this.texts = texts;

        /// <summary>
        /// 值名称:类型中名为valueName的字段上T特性的首个文本;无该字段或特性时为valueName
        /// </summary>
        /// <typeparam name="T">语言特性类型</typeparam>
        /// <param name="type">类型</param>
        /// <param name="valueName">值名</param>
        /// <returns></returns>
        public static string ValueNameWithSpace<T>(Type type, string valueName) where T : LanguageAttribute
        {
            // GetField(string) finds only public fields. A property, a missing name or a field
            // without T gives null and falls back to valueName.
            var attribute = type.GetField(valueName)?.GetCustomAttribute<T>();
            // texts[0] is the Chinese text, which every shown subclass constructor supplies.
            return attribute != null ? attribute.texts[0] : valueName;
        }
    }
}
