/*
 * Exercises the safety types from start to finish. It prints a device request as a friendly string
 * and as indented JSON. It encrypts a certificate to ciphertext and reads it back, then asks the
 * decrypted copy whether two types may be used. Last, it prints an answer that carries only an
 * error.
 */
using System;
using System.Collections.Generic;
using LORMELIN.ComponentModel;
using LORMELIN.Helper;
using LORMELIN.PluginCommonUtils.Safety;

// 请求包
var question = new SCDQ_V5 { deviceID = "PC-01", originalDeviceID = "PC-01", sceneName = "Demo", sceneID = "1", version = "1.0", coreVersion = "2.0", unityVersion = "2022.3", unityVersionBest = "2022.3", platform = "Windows" };
Console.WriteLine(question.ToFriendlyString());
Console.WriteLine(JsonHelper.ToJson(question, LitJson.EToJsonSetting.FormatStructure));

// 证书数据:写为密文再读回
var data = new SafetyCertificateData
{
    user = "demo",
    localOrNet = SafetyCertificateData.EXLocalOrNet.Net,
    pcCountWhenNet = 5,
    expirationTime = new DateTime(2027, 1, 2),
    allowComponents = new List<ComponentInfo> { new ComponentInfo { name = typeof(Uri).FullName } },
    forbiddenComponents = new List<ComponentInfo> { new ComponentInfo { name = typeof(Random).FullName } },
};
// The access check below runs on this decrypted copy, so it also shows whether both component
// lists survived the ciphertext round trip.
var read = SafetyCertificateData.FromCiphertext(data.ToCiphertext());
Console.WriteLine(read.ToFriendlyString());

// 组件访问
Console.WriteLine($"{typeof(Uri).FullName}: {read.CheckTypeAccess(typeof(Uri))}, {typeof(Random).FullName}: {read.CheckTypeAccess(typeof(Random))}");

// 带错误、无scd的应答
var answer = new SCDA_V5 { error = "加密狗未找到" };
// The ?. and ?? pair prints the literal text null when GetData yields nothing, as happens when scd
// holds no readable ciphertext.
Console.WriteLine($"error: {answer.error}, data: {answer.GetData()?.ToFriendlyString() ?? "null"}");
