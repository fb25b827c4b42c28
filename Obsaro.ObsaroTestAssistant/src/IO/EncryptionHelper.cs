using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obsaro.ObsaroTestAssistant.IO
{
    /// <summary>
    /// Encrypts the DtaWeb password with the key the DAM service hands out (GetKey), so that
    /// Authenticate never receives it in clear: AES, its key the SHA-256 of the DAM key, a fresh
    /// IV written ahead of the cipher text.
    /// </summary>
    public static class EncryptionHelper
    {
        public static byte[] Encrypt(string sClearText, string sKey)
        {
            using (Aes oAes = Aes.Create())
            using (SHA256 oSha = SHA256.Create())
            {
                oAes.Key = oSha.ComputeHash(Encoding.UTF8.GetBytes(sKey));
                oAes.GenerateIV();
                using (MemoryStream oStream = new MemoryStream())
                {
                    oStream.Write(oAes.IV, 0, oAes.IV.Length);
                    using (CryptoStream oCrypto = new CryptoStream(oStream, oAes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] abClear = Encoding.UTF8.GetBytes(sClearText);
                        oCrypto.Write(abClear, 0, abClear.Length);
                    }
                    return oStream.ToArray();
                }
            }
        }
    }
}
