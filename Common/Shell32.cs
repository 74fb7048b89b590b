/*
 * Declares the shell32.dll SHGetFileInfo call and its flag and attribute constants, used to fetch
 * icon handles, display names and type names for files and folders.
 */
using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// shell32.dll 的文件信息调用（IconReader 取文件和文件夹图标）
    /// </summary>
    public class Shell32
    {
        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_LARGEICON = 0x0;
        public const uint SHGFI_SMALLICON = 0x1;
        public const uint SHGFI_OPENICON = 0x2;
        public const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        public const uint SHGFI_LINKOVERLAY = 0x8000;
        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
        public const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// The sequential layout and the fixed string sizes of 260 and 80 characters must match the
        /// native structure. The native call reads cbFileInfo as the size of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
    }
}
