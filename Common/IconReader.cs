using System.Runtime.InteropServices;
using System.Drawing;

namespace Common
{ 
    public class IconReader 
    { 
        /// <summary>
        /// These enum values are only compared and are never passed to the shell.
        /// </summary>
        public enum FolderType:int
        { 
            Open = 0, 
            Closed = 1, 
        } 

        public enum IconSize:int 
        { 
            Large = 0, 
            Small = 1, 
        } 

        /// <summary>
        /// Creates an Icon for filename.
        /// </summary>
        /// <param name="name">Path to the file or folder on disk. If the 
        /// file is not found returns the icon for the default application for 
        /// the file extension.</param>
        /// <param name="size">Small or large icon desired.</param>
        /// <param name="linkOverlay">Add the link overlay style to the icon.</param>
        /// <returns>Icon.</returns>
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO info = new Shell32.SHFILEINFO();
            // With SHGFI_USEFILEATTRIBUTES the shell picks the icon from the name and the
            // attribute passed, without opening the file.
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            // Flags are added rather than OR-ed, which gives the same result only while each flag
            // is added at most once.
            if (true == linkOverlay) flags += Shell32.SHGFI_LINKOVERLAY;

            // Check the size specified for return. 
            if (IconSize.Small == size)
            {
                flags += Shell32.SHGFI_SMALLICON; // include the small icon flag 
            }
            else
            {
                flags += Shell32.SHGFI_LARGEICON; // include the large icon flag 
            }

            // The result is not checked. If no icon is found, hIcon stays zero and Icon.FromHandle
            // throws.
            Shell32.SHGetFileInfo(name, // 
                                         Shell32.FILE_ATTRIBUTE_NORMAL, 
                                         ref info, 
                                         (uint)Marshal.SizeOf(info), 
                                         flags); 

            // Icon.FromHandle does not take ownership of the handle, so the clone is what stays
            // valid once the handle is destroyed. The caller disposes the returned icon.
            Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone(); // Get the System IconList Clone
            User32.DestroyIcon(info.hIcon);    // Destroy the Original Hicon

            return icon;
        }

        /// <summary>
        /// Used to access system folder icons.
        /// </summary>
        /// <param name="size">Specify large or small icons.</param> 
        /// <param name="folderType">Specify open or closed FolderType.</param>
        /// <returns>System.Drawing.Icon</returns> 
        public static Icon GetFolderIcon(IconSize size, FolderType folderType)
        {
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (FolderType.Open == folderType)
            {
                flags += Shell32.SHGFI_OPENICON; 
            }

            if (IconSize.Small == size)
            {
                flags += Shell32.SHGFI_SMALLICON; 
            }
            else
            {
                flags += Shell32.SHGFI_LARGEICON; 
            } 

            // Get the folder icon 
            Shell32.SHFILEINFO info = new Shell32.SHFILEINFO(); 
            // A null name with the directory attribute yields the generic folder icon.
            Shell32.SHGetFileInfo(null, 
                                           Shell32.FILE_ATTRIBUTE_DIRECTORY, 
                                           ref info, 
                                           (uint)Marshal.SizeOf(info), 
                                           flags); 

            Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone(); // Get the System IconList Clone
            User32.DestroyIcon(info.hIcon);    // Destroy the Original Hicon

            return icon; 
        } 
        
        /// <summary>
        /// Get icons for the special folders.
        /// </summary>
        /// <param name="name">Path to the file or folder on disk. </param>
        /// <param name="size">Small or large icon size desired.</param>
        /// <returns>Icon.</returns>
        public static Icon GetSpecialFolderIcon(string name, IconSize size)
        {
            uint flags = 0x4500;

            // Check the size specified for return. 
            if (IconSize.Small == size)
            {
                flags += Shell32.SHGFI_SMALLICON; // include the small icon flag 
            }
            else
            {
                flags += Shell32.SHGFI_LARGEICON; // include the large icon flag 
            }

            Shell32.SHFILEINFO info = new Shell32.SHFILEINFO();
            Shell32.SHGetFileInfo(name, 
                                         Shell32.FILE_ATTRIBUTE_DIRECTORY, 
                                         ref info, 
                                         (uint)Marshal.SizeOf(info), 
                                         flags);

            // This follows the same handle rule as GetFileIcon: clone first, then destroy.
            Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone(); // Get the System IconList Clone
            User32.DestroyIcon(info.hIcon);    // Destroy the Original Hicon
            
            return icon;
        }
    } 
}
