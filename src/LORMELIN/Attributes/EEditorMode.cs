using System;

namespace LORMELIN.Attributes
{
    /// <summary>
    /// 编辑器模式
    /// </summary>
    [Flags]
    public enum EEditorMode
    {
        /// <summary>
        /// 代码
        /// </summary>
        Code = 1,
        /// <summary>
        /// 编辑
        /// </summary>
        Edit = 2,
    }
}
