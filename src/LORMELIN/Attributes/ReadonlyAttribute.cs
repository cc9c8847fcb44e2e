using System;

namespace LORMELIN.Attributes
{
    /// <summary>
    /// 只读:在哪些编辑器模式中只读
    /// </summary>
    public class ReadonlyAttribute : Attribute
    {
        /// <summary>
        /// 编辑器模式
        /// </summary>
        public EEditorMode editorMode;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="editorMode">编辑器模式</param>
        public ReadonlyAttribute(EEditorMode editorMode) => this.editorMode = editorMode;
    }
}
