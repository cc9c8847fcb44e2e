/*
 * Describes where and how client authentication applies. EAuthenticationRuntimePlatform gives each
 * editor/player and edit/run situation its own bit (1, 2, 4, 8) and names unions of them, such as
 * InEditor = 1|2 = 3, InPlayer = 4|8 = 12, Edit = 1|4 = 5, Runtime = 2|8 = 10 and
 * EditInEditerAndInPlayer = 1|12 = 13, while Always = -1 has every bit set in two's complement.
 * SCD_OtherInfo carries the watermark flag, the chosen platform set, the forbidden and allowed
 * component lists and the default for components on neither list. Merge copies another instance
 * over this one, and CheckTypeAccess hands the two lists and the default to
 * ComponentInfo.CheckTypeAccess. The setter-only defaultHandleCompoentUse writes the same field as
 * defaultHandleComponentUse and is skipped on JSON export.
 */
using System;
using System.Collections.Generic;
using LORMELIN.Algorithms;
using LORMELIN.Attributes;
using LORMELIN.ComponentModel;
using LORMELIN.Interfaces;
using LORMELIN.Languages;

namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 验证运行时平台
    /// </summary>
    [Name("验证运行时平台")]
    [Tip("在何种运行时平台环境中针对软件做身份验证", "In what runtime platform environment do you authenticate software")]
    public enum EAuthenticationRuntimePlatform
    {
        /// <summary>
        /// 总是验证
        /// </summary>
        [Name("总是验证")]
        Always = -1,
        /// <summary>
        /// 编辑器内编辑时
        /// </summary>
        [Name("编辑器内编辑时")]
        [Tip("在本运行时平台环境中必定做身份验证", "Authentication must be done in this runtime platform environment")]
        EditInEditer = 1,
        /// <summary>
        /// 编辑器内运行时
        /// </summary>
        [Name("编辑器内运行时")]
        RuntimeInEditor = 2,
        /// <summary>
        /// 播放器内编辑时
        /// </summary>
        [Name("播放器内编辑时")]
        EditInPlayer = 4,
        /// <summary>
        /// 播放器内运行时
        /// </summary>
        [Name("播放器内运行时")]
        RuntimeInPlayer = 8,
        /// <summary>
        /// 编辑器内
        /// </summary>
        [Name("编辑器内")]
        InEditor = EditInEditer | RuntimeInEditor,
        /// <summary>
        /// 播放器内
        /// </summary>
        [Name("播放器内")]
        InPlayer = EditInPlayer | RuntimeInPlayer,
        /// <summary>
        /// 编辑时
        /// </summary>
        [Name("编辑时")]
        Edit = EditInEditer | EditInPlayer,
        /// <summary>
        /// 运行时
        /// </summary>
        [Name("运行时")]
        Runtime = RuntimeInEditor | RuntimeInPlayer,

        /// <summary>
        /// 编辑器内编辑时与播放器内
        /// </summary>
        [Name("编辑器内编辑时与播放器内")]
        EditInEditerAndInPlayer = EditInEditer | InPlayer,
    }

    /// <summary>
    /// 安全客户端数据(SCD)其他信息
    /// </summary>
    [System.Serializable]
    [Name("安全客户端数据(SCD)其他信息")]
    [LitJson.Import(true)]
    public class SCD_OtherInfo : AnyInfo<SCD_OtherInfo>, IMerge<SCD_OtherInfo>, IMerge
    {
        /// <summary>
        /// 水印
        /// </summary>
        [Name("水印")]
        [Readonly(EEditorMode.Code | EEditorMode.Edit)]
        public bool hasWatermark = true;
        /// <summary>
        /// 验证运行时平台
        /// </summary>
        [Name("验证运行时平台")]
        [Readonly(EEditorMode.Code | EEditorMode.Edit)]
        public EAuthenticationRuntimePlatform _authenticationRuntimePlatform = EAuthenticationRuntimePlatform.EditInEditer;
        /// <summary>
        /// 禁用组件
        /// </summary>
        public List<ComponentInfo> forbiddenComponents = new List<ComponentInfo>();
        /// <summary>
        /// 允许组件
        /// </summary>
        public List<ComponentInfo> allowComponents = new List<ComponentInfo>();

        /// <summary>
        /// 默认处理组件使用
        /// </summary>
        public bool defaultHandleComponentUse;
        /// <summary>
        /// 默认处理组件使用
        /// </summary>
        [LitJson.Json(exportIgnore = true)]
        public bool defaultHandleCompoentUse { set => defaultHandleComponentUse = value; }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="other"></param>
        public void Merge(SCD_OtherInfo other)
        {
            // A null argument leaves every field unchanged; this also covers Merge(object) called
            // with something that is not an SCD_OtherInfo, because the as cast yields null there.
            if (other == null) return;

            // Merging replaces rather than combines: each field takes the other instance's value,
            // so a true watermark flag here becomes false if the other's is false.
            hasWatermark = other.hasWatermark;

            // The lists are assigned by reference, not copied, so afterwards both instances share
            // the same List objects and a later Add or Remove through one is seen by the other.
            forbiddenComponents = other.forbiddenComponents;
            allowComponents = other.allowComponents;
            defaultHandleComponentUse = other.defaultHandleComponentUse;

            // The platform set is overwritten as a whole, not OR-ed, so InEditor (3) here merged
            // with Runtime (10) gives 10, not 11.
            _authenticationRuntimePlatform = other._authenticationRuntimePlatform;
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="other"></param>
        public void Merge(object other) => Merge(other as SCD_OtherInfo);

        /// <summary>
        /// 检查类型访问权限
        /// </summary>
        /// <param name="componentType">组件类型</param>
        /// <returns>是否可访问</returns>
        internal bool CheckTypeAccess(Type componentType) => ComponentInfo.CheckTypeAccess(componentType, forbiddenComponents, allowComponents, defaultHandleComponentUse);
    }
}
