/*
 * Lets the user choose the resource folder path, which is read from and saved to the Path key of
 * the config file's resource section. On OK it also asks the registered catalog tree to reload, if
 * that tree has not been disposed. The static Resource setter must be set beforehand for that
 * reload to happen.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 设置资源库目录：写入配置文件的 [资源管理] Path，并重新加载资源目录树
    /// </summary>
    public partial class PathSetForm : Form
    {
        private static CatlogManager resource;

        /// <summary>
        /// 可预览的图片扩展名（小写，以分号分隔）
        /// </summary>
        public static string SupportedImage = ".bmp;.jpg;.jpeg;.gif;.png;.ico;.tif;.tiff";

        /// <summary>
        /// 可播放的媒体扩展名（小写，以分号分隔）
        /// </summary>
        public static string SupportedMedia = ".mp3;.wav;.wma;.mid;.midi;.avi;.mpg;.mpeg;.wmv;.asf;.mp4;.rm;.rmvb;.flv;.swf";

        /// <summary>
        /// 要重新加载的资源目录树
        /// </summary>
        public static CatlogManager Resource
        {
            set { resource = value; }
        }

        public PathSetForm()
        {
            InitializeComponent();
            // A missing file or key leaves the box empty.
            tBoxPath.Text = IniFile.IniReadValue(GlobalConstants.ConfigFile, "资源管理", "Path", "");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The browser starts at the current text, so it opens at the saved folder.
            folderBrowserDialog1.SelectedPath = tBoxPath.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                tBoxPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IniFile.IniWriteValue(GlobalConstants.ConfigFile, "资源管理", "Path", tBoxPath.Text);
            if (resource != null && !resource.IsDisposed)
            {
                resource.InitCatlog();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
