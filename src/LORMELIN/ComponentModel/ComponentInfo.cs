/*
 * Holds a component's full type name and decides whether a type may be used, given lists of
 * forbidden and allowed names.
 */
using System;
using System.Collections.Generic;

namespace LORMELIN.ComponentModel
{
    /// <summary>
    /// 组件信息
    /// </summary>
    public class ComponentInfo
    {
        /// <summary>
        /// 组件类型全名
        /// </summary>
        public string name = "";

        /// <summary>
        /// 检查类型访问权限:禁用列表优先,其次允许列表,都未列出时用默认处理
        /// </summary>
        /// <param name="componentType">组件类型</param>
        /// <param name="forbiddenComponents">禁用组件</param>
        /// <param name="allowComponents">允许组件</param>
        /// <param name="defaultHandleComponentUse">默认处理组件使用</param>
        /// <returns>是否可访问</returns>
        public static bool CheckTypeAccess(Type componentType, List<ComponentInfo> forbiddenComponents, List<ComponentInfo> allowComponents, bool defaultHandleComponentUse)
        {
            // Matching compares FullName strings exactly, and a null list counts as empty, so a
            // missing list neither blocks nor grants.
            bool Contains(List<ComponentInfo> components) => components != null && components.Exists(c => c.name == componentType.FullName);
            // The forbidden list wins over the allow list. For example, string in both lists gives
            // false, int only in the allow list gives true, and an unlisted type returns
            // defaultHandleComponentUse.
            if (Contains(forbiddenComponents)) return false;
            return Contains(allowComponents) || defaultHandleComponentUse;
        }
    }
}
