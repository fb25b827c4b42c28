/*
 * Extension methods on string for UTF-8 Base64 encoding and decoding, appending a local-time
 * timestamp to a string or to the name part of a file path, comparing strings ignoring case and
 * surrounding whitespace, and cutting a string at its first NUL character.
 */
using System;
using System.IO;
using System.Text;

namespace BelreLio.Extensions
{
  public static class StringExtension
  {
    public static string Base64Encode(this string plainText)
    {
      byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
      string base64Str = Convert.ToBase64String(plainTextBytes);
      return base64Str;
    }

    public static string Base64Decode(this string base64EncodedData)
    {
      byte[] base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
      string str = Encoding.UTF8.GetString(base64EncodedBytes);
      return str;
    }

    public static string AppendTimestamp(this string str, string format="yyyyMMddHHmmssfff")
    {
      // Uses local time; the default format adds 17 digits, from the year down to milliseconds.
      return str + DateTime.Now.ToString(format);
    }

    public static string AppendFileNameTimestamp(this string path, string format="yyyyMMddHHmmssfff")
    {
      string directoryName = Path.GetDirectoryName(path);
      string updatedFileName = Path.GetFileNameWithoutExtension(path).AppendTimestamp(format);
      string extension = Path.GetExtension(path);
      // "logs\run.txt" becomes "logs\run" plus the timestamp plus ".txt". The extension is
      // appended as is, and a path without one gets none.
      string updatedPath = Path.Combine(directoryName, updatedFileName + extension);
      return updatedPath;
    }

    public static bool EqualsIgnoreCase(this string s1, string s2)
    {
      if (s1 == null)
      {
        s1 = String.Empty;
      }

      if (s2 == null)
      {
        s2 = String.Empty;
      }
      // Null counts as empty, so null and a blank string compare equal.
      return s1.Trim().Equals(s2.Trim(), StringComparison.CurrentCultureIgnoreCase);
    }

    public static string TrimFromNull(this string s)
    {
      // A null string gives -1 and comes back as null; "COM3\0x" becomes "COM3".
      int idx = s?.IndexOf('\0')??-1;
      if (idx >= 0)
      {
        s = s.Substring(0, idx);
      }

      return s;
    }
  }
}
