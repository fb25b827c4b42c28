/*
 * Converts strings to and from UTF-8 bytes and renders a byte buffer as a hex dump for the channel
 * data logs. Each dump row holds 16 bytes as two-digit hex, followed by the same bytes as ASCII
 * text with control characters shown as dots.
 */
using System;
using System.Linq;
using System.Text;

namespace Obsaro.SfraInstrument
{
    public static class Extensions
    {
        public static byte[] ToBytes(this string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }
        public static string FromBytes(this byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }
        public static string ToLogFormat(this byte[] bytes, int length)
        {
            StringBuilder sb = new StringBuilder();
            // A dump longer than one row starts on a new line so that every row begins at the same
            // column; only the first length bytes are read, so length must not exceed
            // bytes.Length.
            if (length > 16)
                sb.AppendLine();
            int offset = 0;
            int index;
            for (index = 0; index < length; index++)
            {
                sb.AppendFormat("{0:X2} ", bytes[index]);
                if ((++offset) == 16)
                {
                    // index has not yet advanced past the 16th byte, so the row starts at index -
                    // 16 + 1; for example, at index 15 it starts at 0.
                    char[] temp = Encoding.ASCII.GetString(bytes, (index - offset) + 1, offset)
                                    .Select(c => char.IsControl(c) ? '.' : c).ToArray();
                    sb.AppendLine("  " + new string(temp));
                    offset = 0;
                }
            }
            if (offset != 0)
            {
                // Pads a short final row so its ASCII column lines up; a final row of 4 bytes gets
                // 12 blanks of three spaces.
                for (int i = offset; i < 16; i++)
                    sb.AppendFormat("   ");

                // After the loop index equals length, so for length 20 the last row starts at 20 -
                // 4 = 16.
                char[] temp = Encoding.ASCII.GetString(bytes, (index - offset), offset)
                                .Select(c => char.IsControl(c) ? '.' : c).ToArray();
                sb.AppendLine("  " + new string(temp));
            }
            return sb.ToString().TrimEnd();
        }
    }
}
