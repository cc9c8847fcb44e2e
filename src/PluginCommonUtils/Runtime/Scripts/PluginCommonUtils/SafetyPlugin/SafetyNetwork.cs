using System;
using LORMELIN.Algorithms;
using LORMELIN.Helper;
using LORMELIN.Interfaces;
using LORMELIN.Languages;
using LORMELIN.Net;

namespace LORMELIN.PluginCommonUtils.Safety
{
    /// <summary>
    /// 安全客户端数据请求
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ : QuestionNetPackage
    {
        /// <summary>
        /// 请求时间
        /// </summary>
        public DateTime requestTime = DateTime.Now;
    }

    /// <summary>
    /// 安全客户端数据应答
    /// </summary>
    [LitJson.Import(true)]
    class SCDA : AnswerNetPackage
    {
        /// <summary>
        /// 应答时间
        /// </summary>
        public DateTime responseTime = DateTime.Now;
        /// <summary>
        /// 应答安全客户端数据
        /// </summary>
        public string scd = "";

        /// <summary>
        /// 获取安全客户端数据
        /// </summary>
        /// <returns></returns>
        internal SafetyCertificateData GetData() => SafetyCertificateData.FromCiphertext(scd);
    }

    /// <summary>
    /// 安全客户端数据请求_V1
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ_V1 : SCDQ, IToFriendlyString
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public string guid = GuidHelper.GetNewGuid();
        /// <summary>
        /// 虚拟场景名称
        /// </summary>
        public string sceneName = "";
        /// <summary>
        /// 虚拟场景ID
        /// </summary>
        public string sceneID = "";
        /// <summary>
        /// 设备ID
        /// </summary>
        public string deviceID = "";
        /// <summary>
        /// 原始设备ID
        /// </summary>
        public string originalDeviceID = "";
         
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName = "";

        /// <summary>
        /// 用户密码
        /// </summary>
        public string userPassword = "";

        /// <summary>
        /// 获取场景描述
        /// </summary>
        /// <returns></returns>
        public string GetSceneDescription() => $"设备:[{deviceID}/{originalDeviceID}], 场景:[{sceneName}/{sceneID}]";

        /// <summary>
        /// 友好字符串
        /// </summary>
        /// <returns></returns>
        public virtual string ToFriendlyString() => GetSceneDescription();
    }

    /// <summary>
    /// 安全客户端数据应答_V1
    /// </summary>
    [LitJson.Import(true)]
    class SCDA_V1 : SCDA
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string guid = "";
        /// <summary>
        /// 错误信息
        /// </summary>
        public string error = "";
    }

    /// <summary>
    /// 安全客户端数据请求_V2
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ_V2 : SCDQ_V1
    {
    }

    /// <summary>
    /// 安全客户端数据应答_V2
    /// </summary>
    [LitJson.Import(true)]
    class SCDA_V2 : SCDA_V1
    {
        /// <summary>
        /// 其他信息
        /// </summary>
        public SCD_OtherInfo otherinfo = new SCD_OtherInfo();
    }

    /// <summary>
    /// 安全客户端数据请求_V3
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ_V3 : SCDQ_V2
    {
    }

    /// <summary>
    /// 安全客户端数据应答_V3
    /// </summary>
    [LitJson.Import(true)]
    class SCDA_V3 : SCDA_V2
    {
    }

    /// <summary>
    /// 安全客户端数据请求_V4
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ_V4 : SCDQ_V3
    {
        /// <summary>
        /// 平台
        /// </summary>
        public string platform = "";
        /// <summary>
        /// 软件版本
        /// </summary>
        public string version = "";
        /// <summary>
        /// 内核版本
        /// </summary>
        public string coreVersion = "";
        /// <summary>
        /// unity版本
        /// </summary>
        public string unityVersion = "";
        /// <summary>
        /// unity最优版本
        /// </summary>
        public string unityVersionBest = "";

        /// <summary>
        /// 获取产品描述
        /// </summary>
        /// <returns></returns>
        public string GetProductDescription() => $"版本:[{version}/{coreVersion}], Unity:[{unityVersion}/{unityVersionBest}], 平台: [{platform}]";

        /// <summary>
        /// 友好字符串
        /// </summary>
        /// <returns></returns>
        public override string ToFriendlyString() => base.ToFriendlyString() + ", " + GetProductDescription();
    }

    /// <summary>
    /// 安全客户端数据应答_V4
    /// </summary>
    [LitJson.Import(true)]
    class SCDA_V4 : SCDA_V3
    {
    }

    /// <summary>
    /// 安全客户端数据请求_V5
    /// </summary>
    [LitJson.Import(true)]
    class SCDQ_V5 : SCDQ_V4
    {
    }

    /// <summary>
    /// 安全客户端数据应答_V5
    /// </summary>
    [LitJson.Import(true)]
    class SCDA_V5 : SCDA_V4
    {
        /// <summary>
        /// 用户系统在线可用
        /// </summary>
        public bool userSystemOnLine;
        /// <summary>
        /// 用户系统过期时间
        /// </summary>
        public DateTime userExpirationTime;
    }

    /// <summary>
    /// 加密狗时间请求
    /// </summary>
    class DogTimeQ : QuestionNetPackage
    {
    }

    /// <summary>
    /// 加密狗时间应答
    /// </summary>
    class DogTimeA : AnswerNetPackage
    {
        /// <summary>
        /// 加密狗时间
        /// </summary>
        public DateTime dogTime = DateTime.Now;
    }
}
