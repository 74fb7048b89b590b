// Stand-in for a media player control (no media player can be had here): it plays nothing, but
// shows which file it is playing or that it has stopped.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MediaPlayer
{
    public class MediaPlayer : Label
    {
        public MediaPlayer()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            Text = "已停止";
        }

        /// <summary>The file to play.</summary>
        public string URL { get; set; }

        public bool Playing { get; private set; }

        public void Play()
        {
            Playing = true;
            Text = "正在播放：" + Path.GetFileName(URL) + "\n" + URL;
        }

        public void Stop()
        {
            Playing = false;
            Text = "已停止";
        }
    }
}
