/*
 * Models the certificate record held by a dongle and its text forms. SafetyCertificateData holds
 * author, user, version, id, a validity window that starts at construction time and by default
 * ends 365 days later, local or network mode with its client limit, allowed runtime platforms as
 * bit flags (WindowsEditor 1 up to OtherPlayer 16, with Editor = 1|4 = 5, Player = 2|8|16 = 26,
 * All = 31), and component access lists. SCDA.GetData rebuilds one from text through the static
 * FromCiphertext it inherits from JsonCiphertext. ToFriendlyString builds a one-line summary,
 * ToString a JSON dump, CheckTypeAccess defers to ComponentInfo with this record's lists, and
 * ValidClientCount returns 1 in Local mode or pcCountWhenNet otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LORMELIN.Attributes;
using LORMELIN.ComponentModel;
using LORMELIN.Helper;
using LORMELIN.Interfaces;
using LORMELIN.Languages;

namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 安全加密狗数据文件
    /// </summary>
    [LitJson.Import(true)]
    class SafetyCertificateData : JsonCiphertext<SafetyCertificateData>, IToFriendlyString
    {
        /// <summary>
        /// 运行时平台
        /// </summary>
        [Name("运行时平台")]
        public enum ERuntimePlatform
        {
            /// <summary>
            /// 无
            /// </summary>
            [Name("无")]
            None = 0,

            /// <summary>
            /// Windows编辑器
            /// </summary>
            [Name("Windows编辑器")]
            WindowsEditor = 1,
            /// <summary>
            /// Windows播放器
            /// </summary>
            [Name("Windows播放器")]
            WindowsPlayer = 1 << 1,
            /// <summary>
            /// OSX编辑器
            /// </summary>
            [Name("OSX编辑器")]
            OSXEditor = 1 << 2,
            /// <summary>
            /// OSX播放器
            /// </summary>
            [Name("OSX播放器")]
            OSXPlayer = 1 << 3,
            /// <summary>
            /// 其他播放器
            /// </summary>
            [Name("其他播放器")]
            OtherPlayer = 1 << 4,
            /// <summary>
            /// 编辑器
            /// </summary>
            [Name("编辑器")]
            Editor = WindowsEditor | OSXEditor,
            /// <summary>
            /// 播放器
            /// </summary>
            [Name("播放器")]
            Player = WindowsPlayer | OSXPlayer | OtherPlayer,
            /// <summary>
            /// 全能
            /// </summary>
            [Name("全能")]
            All = Editor | Player,
        }

        /// <summary>
        /// 本地或网络
        /// </summary>
        [Name("本地或网络")]
        public enum EXLocalOrNet
        {
            /// <summary>
            /// 无
            /// </summary>
            [Name("无")]
            None = 0,
            /// <summary>
            /// 本地
            /// </summary>
            [Name("本地")]
            Local = 1,
            /// <summary>
            /// 网络
            /// </summary>
            [Name("网络")]
            Net = 2,
        }

        /// <summary>
        /// 作者
        /// </summary>
        public int author;
        /// <summary>
        /// 用户
        /// </summary>
        public string user = "";
        /// <summary>
        /// 版本
        /// </summary>
        public int version;
        /// <summary>
        /// 加密狗GUID
        /// </summary>
        public string guid = "";
        /// <summary>
        /// 启用时间
        /// </summary>
        public DateTime startTime = DateTime.Now;
        /// <summary>
        /// 失效时间
        /// </summary>
        public DateTime expirationTime = DateTime.Now + TimeSpan.FromDays(365);
        /// <summary>
        /// 本地或网络
        /// </summary>
        public EXLocalOrNet localOrNet = EXLocalOrNet.Local;
        /// <summary>
        /// 运行时平台
        /// </summary>
        public ERuntimePlatform runtimePlatform = ERuntimePlatform.Editor;
        /// <summary>
        /// 网络时最大PC数
        /// </summary>
        public int pcCountWhenNet = 1;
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
        /// 其他信息
        /// </summary>
        public string otherInfo = "";

        /// <summary>
        /// 获取枚举显示字符串
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static string EnumToString(Enum e) => LanguageAttribute.ValueNameWithSpace<NameAttribute>(e.GetType(), e.ToString());

        /// <summary>
        /// 获取友好字符串
        /// </summary>
        /// <returns></returns>
        public string ToFriendlyString()
        {
            // Parts are appended in a fixed order: prefix, platform, mode, network PC count,
            // expiry date, then the optional extension marker and component list, each after a
            // comma.
            var sb = new StringBuilder();
            sb.Append("XDreamer加密狗: ");
            // Both enum fields go through EnumToString, which looks up the Name attribute text for
            // the value's ToString() name instead of printing the C# identifier.
            sb.Append(EnumToString(runtimePlatform));
            sb.AppendFormat(",{0}", EnumToString(localOrNet));
            // The raw pcCountWhenNet is printed even in Local mode, where ValidClientCount would
            // report 1; for example Local with pcCountWhenNet 5 still shows 5.
            sb.AppendFormat(",{0}", pcCountWhenNet.ToString());
            // In a .NET custom format string the '/' stands for the current culture's date
            // separator, so the same date can render differently from one machine to another.
            sb.AppendFormat(",{0}", expirationTime.ToString("yyyy/MM/dd"));
            // The extension marker appears only when components on neither list are handled by
            // default.
            if (defaultHandleComponentUse)
            {
                sb.Append(",允许扩展");
            }
            // A null or empty allow list leaves out the bracketed section entirely.
            if (allowComponents != null && allowComponents.Count > 0)
            {
                sb.Append(",可用组件:[");
                foreach (var componentInfo in allowComponents)
                {
                    // Each name is followed by a comma, so two components A and B render as [A,B,]
                    // with a trailing comma before the bracket.
                    sb.AppendFormat("{0},", componentInfo.name);
                }
                sb.Append("]");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 返回字符串表示形式
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            // Unlike ToFriendlyString, this returns the record as JSON of its public fields built
            // with the three listed LitJson settings, so any ToString call on this type emits the
            // full record.
            return JsonHelper.ToJson(this, LitJson.EToJsonSetting.FormatStructure
                | LitJson.EToJsonSetting.ExportPublicField
                | LitJson.EToJsonSetting.PaddingForNonstrict);
        }

        /// <summary>
        /// 检查类型访问权限
        /// </summary>
        /// <param name="componentType">组件类型</param>
        /// <returns>是否可访问</returns>
        internal bool CheckTypeAccess(Type componentType) => ComponentInfo.CheckTypeAccess(componentType, forbiddenComponents, allowComponents, defaultHandleComponentUse);

        /// <summary>
        /// 有效客户端数
        /// </summary>
        /// <returns></returns>
        public int ValidClientCount() => localOrNet == EXLocalOrNet.Local ? 1 : pcCountWhenNet;
    }

    /// <summary>
    /// 安全证书认证数据
    /// </summary>
    [LitJson.Import(true)]
    class SafetyCertificateAuthenticationData : JsonCiphertext<SafetyCertificateAuthenticationData>
    {
        public string a = "";
        public string b = "";
        public string c = "";
        public string d = "";

        public string e = "";
        public string f = "";
        public string g = "";

        public string x = "";

        public string y = "";

        public string z = "";
    }
}
