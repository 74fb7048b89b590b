/*
 * Dock pane where an image viewer and a media player fill the same area. Play picks one of them by
 * file extension and brings it to the front. ImageViewer wraps a zooming picture box whose size
 * mode toggles on double-click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 多媒体窗格：预览图片，播放媒体文件
    /// </summary>
    public partial class MultiMedia : DockContent
    {
        /// <summary>
        /// 资源窗口中显示或隐藏本窗格的菜单项
        /// </summary>
        public static ToolStripMenuItem MediaMenu;

        /// <summary>
        /// 由回车键打开（true）或由单击、方向键预览（false）
        /// </summary>
        public static bool IsCanProcess;

        public MultiMedia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示图片或播放媒体文件；preview 为 false 时把本窗格带到前面
        /// </summary>
        public void Play(string path, bool preview)
        {
            string ext = Path.GetExtension(path).ToLower();
            // The extension keeps its dot and is lowercased, then matched exactly against the
            // semicolon-separated list. For example, "A.JPG" matches only if the list holds ".jpg"
            // in that form.
            if (Array.IndexOf(PathSetForm.SupportedImage.Split(';'), ext) >= 0)
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    // The image is copied into a new Bitmap so it stays usable after the stream is
                    // disposed. As a result the file is not left open.
                    viewer1.pictureBox1.Image = new Bitmap(Image.FromStream(stream));
                }
                viewer1.BringToFront();
            }
            else if (Array.IndexOf(PathSetForm.SupportedMedia.Split(';'), ext) >= 0)
            {
                mediaPlayer1.URL = path;
                mediaPlayer1.Play();
                mediaPlayer1.BringToFront();
            }
            else
            {
                // Unsupported extensions change nothing and never activate the pane.
                return;
            }
            // With preview true, the content changes but focus stays where it was.
            if (!preview) this.Activate();
        }

        public void Stop()
        {
            mediaPlayer1.Stop();
        }
    }

    /// <summary>
    /// 图片预览
    /// </summary>
    public class ImageViewer : Panel
    {
        public PictureBox pictureBox1;

        public ImageViewer()
        {
            pictureBox1 = new PictureBox();
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.MouseDoubleClick += new MouseEventHandler(pictureBox1_MouseDoubleClick);
            Controls.Add(pictureBox1);
        }

        public Image Image
        {
            get { return pictureBox1.Image; }
        }

        /// <summary>
        /// 双击在缩放和原始大小之间切换
        /// </summary>
        public void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            // Any mode other than Normal, including the initial Zoom, switches to Normal. Normal
            // switches back to Zoom.
            box.SizeMode = box.SizeMode == PictureBoxSizeMode.Normal ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
        }
    }
}
