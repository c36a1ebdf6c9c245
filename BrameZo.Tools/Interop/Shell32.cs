using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BrameZo.Tools.Interop
{
    /// <summary>
    /// Icons from the shell.
    /// </summary>
    public class Shell32
    {
        private const uint SHGFI_ICON       = 0x100;
        private const uint SHGFI_LARGEICON  = 0x0;
        private const uint SHGFI_SMALLICON  = 0x1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The shell's icon for the path, small (16x16) or large; the caller owns the Icon.
        /// </summary>
        public static Icon GetIcon(string path, bool smallIcon)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            SHGetFileInfo(path, 0, ref shfi, (uint) Marshal.SizeOf(shfi), SHGFI_ICON | (smallIcon ? SHGFI_SMALLICON : SHGFI_LARGEICON));
            // The clone is managed; the shell's handle is released at once.
            Icon icon = (Icon) Icon.FromHandle(shfi.hIcon).Clone();
            DestroyIcon(shfi.hIcon);
            return icon;
        }
    }
}
