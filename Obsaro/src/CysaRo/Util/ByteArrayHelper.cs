using System;

namespace CysaRo.Util
{
    /// <summary>
    /// A mini class for quickly converting integer arrays into a byte arrays as much fast as possible (so no encoding, etc.)
    /// </summary>
    public class ByteArrayHelper
    {
        /// <summary>
        /// Copies the raw memory layout with no encoding, so the byte order follows the machine,
        /// which is little-endian on x86; a null input returns null.
        /// </summary>
        public static byte[] ToByteArray(int[] aiData)
        {
            if (aiData == null)
            {
                return null;
            }
            else
            {
                // Each int takes 4 bytes, so 3 ints produce a 12-byte array.
                byte[] abDest = new byte[4 * aiData.Length];
                Buffer.BlockCopy(aiData, 0, abDest, 0, abDest.Length);
                return abDest;
            }
        }
        
        public static int[] FromByteArray(byte[] abData)
        {
            if (abData == null)
            {
                return null;
            }
            else
            {
                // Integer division drops any trailing bytes that do not make a whole int, so 10
                // bytes give 2 ints.
                int[] aiDest = new int[abData.Length / 4];
                // This copies abData.Length bytes, so its length must be a multiple of 4, or the
                // destination is too small and BlockCopy throws.
                Buffer.BlockCopy(abData, 0, aiDest, 0, abData.Length);
                return aiDest;
            }
        }
    }
}
