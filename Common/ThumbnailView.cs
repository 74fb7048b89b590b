/*
 * Shows the folders and then the files of one directory, each group sorted by name without regard
 * to case, with the full path in each item's Tag. Small icons are the shared closed-folder icon
 * and a drawn blank page. Large icons are redrawn whenever the thumbnail size changes. Its own
 * View property maps four modes onto the list's built-in views.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 资源视图的文件列表：列出一个文件夹的子文件夹和文件，每项的 Tag 是它的完整路径
    /// </summary>
    public class ThumbnailView : ListView
    {
        /// <summary>
        /// 视图模式：小图标、列表、详细列表、缩略图
        /// </summary>
        public enum ViewMode { SmallIcons, List, Detail, Down }

        public static string _thumnailViewPath;

        private ViewMode viewMode = ViewMode.Detail;
        private ImageList smallImages = new ImageList();
        private ImageList largeImages = new ImageList();

        public ThumbnailView()
        {
            smallImages.ColorDepth = ColorDepth.Depth32Bit;
            smallImages.ImageSize = new Size(16, 16);
            // Index 0 is the closed folder image from IconList and index 1 is a drawn page,
            // matching the image numbers that AddItem receives.
            smallImages.Images.Add(IconList.ImageList.Images[0]);
            smallImages.Images.Add(DrawFile(16));
            largeImages.ColorDepth = ColorDepth.Depth32Bit;
            this.SmallImageList = smallImages;
            this.LargeImageList = largeImages;
            ThumbNailSize = 80;
            base.View = System.Windows.Forms.View.Details;
        }

        public Color ThumbBorderColor { get; set; }

        public int ThumbNailSize
        {
            get { return largeImages.ImageSize.Width; }
            set
            {
                // Both slots, 0 and 1, are refilled with the same page image at the new size, so
                // folders and files share one large icon.
                largeImages.Images.Clear();
                largeImages.ImageSize = new Size(value, value);
                largeImages.Images.Add(DrawFile(value));
                largeImages.Images.Add(DrawFile(value));
            }
        }

        public new ViewMode View
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                switch (value)
                {
                    case ViewMode.SmallIcons: base.View = System.Windows.Forms.View.SmallIcon; break;
                    case ViewMode.List: base.View = System.Windows.Forms.View.List; break;
                    case ViewMode.Detail: base.View = System.Windows.Forms.View.Details; break;
                    // Down, and any other value, maps to LargeIcon, which draws items from the
                    // large image list.
                    default: base.View = System.Windows.Forms.View.LargeIcon; break;
                }
            }
        }

        /// <summary>
        /// 列出文件夹中的子文件夹和文件
        /// </summary>
        public void UpdateFileView(TreeNode rootNode, string folderPath)
        {
            this.BeginUpdate();
            this.Items.Clear();
            // A missing folder leaves the list empty instead of throwing.
            if (Directory.Exists(folderPath))
            {
                foreach (string dir in Sorted(Directory.GetDirectories(folderPath)))
                {
                    DirectoryInfo info = new DirectoryInfo(dir);
                    AddItem(info, "文件夹", "", 0);
                }
                foreach (string file in Sorted(Directory.GetFiles(folderPath)))
                {
                    FileInfo info = new FileInfo(file);
                    // The size is the byte count divided by 1024 with up to two decimals: 1536
                    // bytes shows as 1.5KB and 0 bytes as 0KB.
                    AddItem(info, info.Extension, (info.Length / 1024.0).ToString("0.##") + "KB", 1);
                }
            }
            this.EndUpdate();
        }

        /// <summary>
        /// 按名称排序（Linux 的目录不按名称列出）
        /// </summary>
        public static string[] Sorted(string[] paths)
        {
            // Sorts the given array in place and returns that same array.
            Array.Sort(paths, StringComparer.OrdinalIgnoreCase);
            return paths;
        }

        private void AddItem(FileSystemInfo info, string type, string size, int image)
        {
            ListViewItem item = new ListViewItem(info.Name, image);
            // The subitems after the name fill the remaining columns: parent directory, type,
            // size, then creation time in the current culture's format.
            item.SubItems.Add(Path.GetDirectoryName(info.FullName));
            item.SubItems.Add(type);
            item.SubItems.Add(size);
            item.SubItems.Add(info.CreationTime.ToString());
            item.Tag = info.FullName;
            this.Items.Add(item);
        }

        private Bitmap DrawFile(int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The page is three quarters of the size wide and indented by one eighth, so at 16
                // pixels it spans x from 2 to 14.
                g.FillRectangle(Brushes.White, size / 8, 0, size * 3 / 4, size - 1);
                g.DrawRectangle(Pens.Gray, size / 8, 0, size * 3 / 4, size - 1);
            }
            return bitmap;
        }
    }
}
