/*
 * Declares P/Invoke entry points into the comctl32.dll image list drag functions, which draw a
 * drag image that follows the cursor. These functions are used in order: begin the drag, enter a
 * locked window, move, then leave and end the drag.
 */
using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// comctl32.dll 的拖动图像调用（目录树和资源列表拖动时显示的图像）
    /// </summary>
    public class DragHelper
    {
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [DllImport("comctl32.dll")]
        public static extern void ImageList_EndDrag();

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragLeave(IntPtr hwndLock);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragMove(int x, int y);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragShowNolock(bool fShow);
    }
}
