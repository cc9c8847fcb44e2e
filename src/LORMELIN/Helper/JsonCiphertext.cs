/*
 * A base class that lets a derived type turn itself into AES-encrypted, Base64-encoded JSON and be
 * rebuilt from that text. ToCiphertext serializes the runtime object compactly through JsonHelper,
 * encrypts it and Base64-encodes the result. FromCiphertext reverses each step and returns null
 * for unreadable input. Both directions build a fresh Aes from the same static key and IV, so
 * ciphertext written by one instance is readable through any other derived type of the same T.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace LORMELIN.Helper
{
    /// <summary>
    /// JSON密文:对象的JSON经AES加密后以Base64表示
    /// </summary>
    /// <typeparam name="T">派生类型</typeparam>
    public abstract class JsonCiphertext<T> where T : JsonCiphertext<T>
    {
        /// <summary>
        /// The 32-byte key selects AES-256 and the 16-byte IV matches the AES block size. Because
        /// both are fixed, encrypting the same JSON twice gives the same ciphertext.
        /// </summary>
        private static readonly byte[] key = Encoding.UTF8.GetBytes("LORMELIN/JsonCiphertext/AES256/K");
        private static readonly byte[] iv = Encoding.UTF8.GetBytes("LORMELIN.AES.IV!");

        private static Aes CreateAes()
        {
            // Aes.Create defaults to CBC with PKCS7 padding, so a ciphertext whose length or
            // padding is wrong fails in TransformFinalBlock.
            var aes = Aes.Create();
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }

        /// <summary>
        /// 转为密文
        /// </summary>
        /// <returns>Base64密文</returns>
        public string ToCiphertext()
        {
            using (var aes = CreateAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                // Passing setting 0 leaves out FormatStructure, so the encrypted JSON is on one
                // line.
                var bytes = Encoding.UTF8.GetBytes(JsonHelper.ToJson(this, 0));
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// 从密文解析;密文为空或无法解析时返回null
        /// </summary>
        /// <param name="ciphertext">Base64密文</param>
        /// <returns>对象</returns>
        public static T FromCiphertext(string ciphertext)
        {
            if (string.IsNullOrEmpty(ciphertext)) return null;
            try
            {
                using (var aes = CreateAes())
                using (var decryptor = aes.CreateDecryptor())
                {
                    var bytes = Convert.FromBase64String(ciphertext);
                    // Deserializing to the derived type T, not to this base class, restores the
                    // derived type's own fields.
                    return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length)));
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is JsonException)
            {
                // Bad Base64, a decryption padding failure and malformed JSON all end here as
                // null, the same as empty input. Any other exception still propagates.
                return null;
            }
        }
    }
}
