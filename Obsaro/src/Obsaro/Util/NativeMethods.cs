/*
 * Declares user32 window functions and message overloads, along with the constants and
 * sequential-layout structs that P/Invoke passes to them. SetWindowPos takes a z-order handle such
 * as HWND_TOPMOST together with SWP_ flags combined by bitwise OR. Each SendMessage overload
 * marshals its last argument differently: as a TOOLINFO by reference, as an LVCOLUMN by reference,
 * or as a plain int. The class is sealed and has only a private constructor, so its members are
 * used statically and it is never instantiated.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#endregion

namespace Obsaro.Util
{
    /// <summary>
    /// Wraps Native API used by the tooltip control
    /// </summary>
    ///
    [ComVisibleAttribute(false)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public sealed class NativeMethods
    {
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        public static readonly IntPtr HWND_TOP = IntPtr.Zero;
        /// <summary>
        /// 0x80000000 does not fit in a signed int, so the unchecked cast keeps the bit pattern as
        /// a negative value.
        /// </summary>
        public static readonly int WS_POPUP = unchecked((int)0x80000000);
        public static readonly int SWP_ASYNCWINDOWPOS = 0x0400;
        public static readonly int SWP_NOSIZE = 0x0001;
        public static readonly int SWP_NOMOVE = 0x0002;
        public static readonly int SWP_SHOWWINDOW = 0x0040;
        /// <summary>
        /// Written in decimal; it is the 0x0200 bit.
        /// </summary>
        public static readonly int SWP_NOREPOSITION = 512;
        /// <summary>
        /// Win32 reserves message numbers from this value upward for control-specific messages.
        /// </summary>
        public const int WM_USER = 0x0400;

        private NativeMethods()
        {
        }

        [DllImport("user32")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        [DllImport("user32")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, ref TOOLINFO lParam);

        [DllImport("user32")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, ref LVCOLUMN lParam);

        [DllImport("user32")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TOOLINFO
        {
            public Int32 cbSize;
            public Int32 flags;
            public IntPtr hwnd;
            public IntPtr uId;
            public RECT rect;
            public IntPtr hinst;

            [MarshalAs(UnmanagedType.LPTStr)] public String text;
            public IntPtr lparam;

            public TOOLINFO(Int32 flags)
            {
                // Win32 reads cbSize to tell which TOOLINFO layout it received, so it is set from
                // the marshaled size of this struct and not from a fixed number.
                cbSize = Marshal.SizeOf(typeof(TOOLINFO));
                this.flags = flags;
                hwnd = IntPtr.Zero;
                uId = IntPtr.Zero;
                rect = new RECT(0, 0, 0, 0);
                hinst = IntPtr.Zero;
                text = String.Empty;
                lparam = IntPtr.Zero;
            }
        }
        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }

            /// <summary>
            /// Converts a position and size into edge coordinates. Example: Point(10, 20) with
            /// Size(30, 40) gives left 10, top 20, right 40, bottom 60.
            /// </summary>
            public RECT(System.Drawing.Point topLeft, System.Drawing.Size size)
            {
                left = topLeft.X;
                top = topLeft.Y;
                right = topLeft.X + size.Width;
                bottom = topLeft.Y + size.Height;
            }
        }
        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct LVCOLUMN
        {
            public uint mask;
            public int fmt;
            public int cx;
            /// <summary>
            /// A raw pointer, so the caller must supply and keep the text buffer alive during the
            /// call, with cchTextMax giving its length.
            /// </summary>
            public IntPtr pszText;
            public int cchTextMax;
            public int iSubItem;
            public int iImage;
            public int iOrder;
        }
    }

}
