/*
 * Builds, on first use, one shared 16 by 16 image list with two drawn folder icons, closed at
 * index 0 and open at index 1. It also maps a folder state to one of those two indexes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 目录树共用的图标列表：关闭和打开的文件夹图标（内置绘制，不取系统外壳的图标）
    /// </summary>
    public static class IconList
    {
        private static ImageList imageList;

        public static ImageList ImageList
        {
            get
            {
                if (imageList == null)
                {
                    imageList = new ImageList();
                    imageList.ColorDepth = ColorDepth.Depth32Bit;
                    imageList.ImageSize = new Size(16, 16);
                    imageList.Images.Add(DrawFolder(false));
                    imageList.Images.Add(DrawFolder(true));
                }
                return imageList;
            }
        }

        /// <summary>
        /// 文件夹图标在 ImageList 中的索引：0 关闭，1 打开
        /// </summary>
        public static int GetFolderImageIndex(string path, IconReader.FolderType folderType)
        {
            // The path argument is ignored. Only the Open folder type gives 1, and every other
            // type gives the closed index 0.
            return folderType == IconReader.FolderType.Open ? 1 : 0;
        }

        private static Bitmap DrawFolder(bool open)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.Goldenrod, 1, 3, 6, 3);
                g.FillRectangle(Brushes.Gold, 1, 5, 14, 9);
                // The open icon adds a slanted flap over the folder body, and the outline drawn
                // after it appears in both states.
                if (open) g.FillPolygon(Brushes.Khaki, new Point[] { new Point(3, 8), new Point(15, 8), new Point(13, 14), new Point(1, 14) });
                g.DrawRectangle(Pens.DarkGoldenrod, 1, 5, 14, 9);
            }
            return bitmap;
        }
    }
}
