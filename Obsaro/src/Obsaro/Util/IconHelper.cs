/*
 * Gets the shell's icon for a file extension or path through SHGetFileInfo in shell32.dll. The
 * Win32 constants and the SHFILEINFO layout mirror the native flags and structure.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace Obsaro.Util
{
	public class IconHelper
	{
		private class Win32
		{
			public const uint SHGFI_ICON = 256u;

			public const uint SHGFI_LARGEICON = 0u;

			public const uint SHGFI_SMALLICON = 1u;

			public const uint SHGFI_SYSICON = 16384u;

			public const uint SHGFI_FILEATTR = 16u;

			[DllImport("shell32.dll")]
			public static extern nint SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
		}

		public struct SHFILEINFO
		{
			public nint hIcon;

			public nint iIcon;

			public uint dwAttributes;

			/// <summary>
			/// The fixed-length string buffers make Marshal.SizeOf report the full structure size
			/// passed as cbSizeFileInfo.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		public static Icon GetGenericFileIcon(string sExtension)
		{
			SHFILEINFO psfi = default(SHFILEINFO);
			Win32.SHGetFileInfo(sExtension, 0u, ref psfi, (uint)Marshal.SizeOf(psfi), 273u);
			return Icon.FromHandle(psfi.hIcon);
		}
	}
}
