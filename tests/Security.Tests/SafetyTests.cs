/*
 * xUnit checks for the request, answer and certificate types. They cover the friendly strings,
 * JSON and ciphertext round trips, null results for unreadable scd, the client count, the
 * component access rule, merging, and reading the old misspelled key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORMELIN.ComponentModel;
using LORMELIN.Helper;
using LORMELIN.PluginCommonUtils.Safety;
using Newtonsoft.Json;
using Xunit;

namespace Security.Tests
{
    public class SafetyTests
    {
        /// <summary>
        /// Builds a component list from type names, in order, so tests can set up allow and
        /// forbidden lists in one call.
        /// </summary>
        static List<ComponentInfo> Components(params string[] names) => names.Select(n => new ComponentInfo { name = n }).ToList();

        /// <summary>
        /// A network certificate shared by the summary and round-trip tests. Its values are the
        /// ones the expected strings below assert.
        /// </summary>
        static SafetyCertificateData NetCertificate() => new SafetyCertificateData
        {
            user = "张三",
            guid = "dog-1",
            startTime = new DateTime(2026, 1, 2),
            expirationTime = new DateTime(2027, 1, 2),
            localOrNet = SafetyCertificateData.EXLocalOrNet.Net,
            pcCountWhenNet = 5,
            allowComponents = Components("A", "B"),
            forbiddenComponents = Components("C"),
            defaultHandleComponentUse = true,
        };

        [Fact]
        public void RequestDescribesItselfAndHasItsOwnGuid()
        {
            var q = new SCDQ_V5 { deviceID = "d", originalDeviceID = "o", sceneName = "n", sceneID = "i", version = "v", coreVersion = "c", unityVersion = "u", unityVersionBest = "b", platform = "p" };
            Assert.Equal("设备:[d/o], 场景:[n/i], 版本:[v/c], Unity:[u/b], 平台: [p]", q.ToFriendlyString());
            // Each new request gets its own guid, so two instances never share one.
            Assert.NotEqual(q.guid, new SCDQ_V5().guid);
        }

        [Fact]
        public void AnswerWrittenAsJsonReadsBack()
        {
            var a = new SCDA_V5 { guid = "g", error = "e", userSystemOnLine = true };
            a.otherinfo.hasWatermark = false;
            a.otherinfo.allowComponents = Components("A");
            // Writes compact JSON and reads it back, checking nested otherinfo fields as well as
            // top-level ones.
            var back = JsonConvert.DeserializeObject<SCDA_V5>(JsonHelper.ToJson(a, 0));
            Assert.Equal(("g", "e", true, false, "A"), (back.guid, back.error, back.userSystemOnLine, back.otherinfo.hasWatermark, back.otherinfo.allowComponents.Single().name));
        }

        [Fact]
        public void CertificateKeepsItsFieldsThroughCiphertextAndAnswer()
        {
            var data = NetCertificate();
            var ciphertext = data.ToCiphertext();
            // The Chinese user name must not appear in plain text inside the Base64 ciphertext.
            Assert.DoesNotContain("张三", ciphertext);
            var back = new SCDA_V5 { scd = ciphertext }.GetData();
            // Comparing ToString output, which is the certificate's JSON, checks every serialized
            // field at once after going through the answer's GetData.
            Assert.Equal(data.ToString(), back.ToString());
            Assert.Equal(data.expirationTime, back.expirationTime);

            // The authentication data uses the same ciphertext path, so its fields must also come
            // back unchanged.
            var auth = SafetyCertificateAuthenticationData.FromCiphertext(new SafetyCertificateAuthenticationData { a = "1", z = "26" }.ToCiphertext());
            Assert.Equal(("1", "26"), (auth.a, auth.z));
        }

        [Theory]
        [InlineData("")]
        [InlineData("not base64!")]
        [InlineData("AAAAAAAAAAAAAAAAAAAAAA==")]
        public void UnreadableScdGivesNoData(string scd)
        {
            // Covers empty text, invalid Base64, and one well-formed block that does not decrypt
            // to a certificate; each must yield null rather than throw.
            Assert.Null(new SCDA_V5 { scd = scd }.GetData());
        }

        [Fact]
        public void SummaryJsonAndClientCount()
        {
            var net = NetCertificate();
            // A network certificate reports pcCountWhenNet as its client count, here 5.
            Assert.Equal("XDreamer加密狗: 编辑器,网络,5,2027/01/02,允许扩展,可用组件:[A,B,]", net.ToFriendlyString());
            Assert.Equal(5, net.ValidClientCount());
            // A newline followed by two-space indentation shows that ToString writes indented
            // JSON.
            Assert.Contains("\n  \"user\": \"张三\"", net.ToString());
            Assert.DoesNotContain("Compoent", net.ToString());

            // Casting 3 to the platform enum shows the summary printing the raw number. A local
            // certificate counts as one client even with pcCountWhenNet set to 5.
            var local = new SafetyCertificateData { expirationTime = new DateTime(2027, 1, 2), pcCountWhenNet = 5, runtimePlatform = (SafetyCertificateData.ERuntimePlatform)3 };
            Assert.Equal("XDreamer加密狗: 3,本地,5,2027/01/02", local.ToFriendlyString());
            Assert.Equal(1, local.ValidClientCount());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ComponentAccess(bool defaultHandleComponentUse)
        {
            var forbidden = Components(typeof(string).FullName);
            var allow = Components(typeof(string).FullName, typeof(int).FullName);
            var data = new SafetyCertificateData { forbiddenComponents = forbidden, allowComponents = allow, defaultHandleComponentUse = defaultHandleComponentUse };
            var info = new SCD_OtherInfo { forbiddenComponents = forbidden, allowComponents = allow, defaultHandleComponentUse = defaultHandleComponentUse };
            // Runs the same cases against both types to show they follow the same rule: string is
            // denied because forbidden wins, int is allowed, and Uri falls back to the default.
            foreach (var check in new Func<Type, bool>[] { data.CheckTypeAccess, info.CheckTypeAccess })
            {
                Assert.False(check(typeof(string)));
                Assert.True(check(typeof(int)));
                Assert.Equal(defaultHandleComponentUse, check(typeof(Uri)));
            }
            // With both lists null, only the default decides.
            Assert.True(ComponentInfo.CheckTypeAccess(typeof(Uri), null, null, true));
        }

        [Fact]
        public void OtherInfoMerge()
        {
            var other = new SCD_OtherInfo { hasWatermark = false, _authenticationRuntimePlatform = EAuthenticationRuntimePlatform.Always, forbiddenComponents = Components("F"), allowComponents = Components("A"), defaultHandleComponentUse = true };
            var info = new SCD_OtherInfo();
            // Merging with null or with an object of another type leaves every field at its
            // default, which the JSON comparison against a fresh instance checks.
            info.Merge((object)null);
            info.Merge("other type");
            Assert.Equal(JsonHelper.ToJson(new SCD_OtherInfo(), 0), JsonHelper.ToJson(info, 0));
            info.Merge((object)other);
            // After a real merge, identical JSON shows that every serialized field was copied from
            // other.
            Assert.Equal(JsonHelper.ToJson(other, 0), JsonHelper.ToJson(info, 0));
        }

        [Fact]
        public void OldKeyIsReadButNeverWritten()
        {
            // JSON using the misspelled key defaultHandleCompoentUse still sets
            // defaultHandleComponentUse on both types, but that key is never written back out.
            var info = JsonConvert.DeserializeObject<SCD_OtherInfo>("{\"defaultHandleCompoentUse\": true}");
            var data = JsonConvert.DeserializeObject<SafetyCertificateData>("{\"defaultHandleCompoentUse\": true}");
            Assert.True(info.defaultHandleComponentUse && data.defaultHandleComponentUse);
            Assert.DoesNotContain("Compoent", JsonHelper.ToJson(info, 0));
        }
    }
}
