/*
 * Hashes a string to uppercase hex MD5. The text is encoded as UTF-16 little-endian
 * (Encoding.Unicode), hashed, and each byte is written as two hex digits, giving 32 characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Obsaro.Util
{
	public class HashHelper
	{
		public static string GetHashAsString(string strPwd)
		{
			string result = string.Empty;
			byte[] mD5Hash = GetMD5Hash(StringToByteArray(strPwd));
			result = ByteArrayToString(mD5Hash);
			return result;
		}

		private static byte[] StringToByteArray(string str)
		{
			return Encoding.Unicode.GetBytes(str);
		}

		private static string ByteArrayToString(byte[] arrByte)
		{
			StringBuilder stringBuilder = new StringBuilder(arrByte.Length);
			foreach (byte b in arrByte)
			{
				// X2 pads each byte to two digits, so 0x0A becomes "0A" and the length stays
				// fixed.
				stringBuilder.Append(b.ToString("X2"));
			}
			return stringBuilder.ToString();
		}

		private static byte[] GetMD5Hash(byte[] pbToHash)
		{
			return new MD5CryptoServiceProvider().ComputeHash(pbToHash);
		}
	}
}
