/*
 * Renders a COM object into a new bitmap. It obtains the object's IViewObject interface and asks
 * it to draw its content into the bitmap's device context. Null or non-COM input yields null. If
 * drawing fails, the exception is logged and rethrown. On success the caller owns the returned
 * bitmap.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace MyExtRichTextBox
{
    public class Snapshot
    {
        /// <summary>
        /// The interface ID requested from the object in the QueryInterface call below.
        /// </summary>
        public Guid IID_IViewObject = new Guid("{0000010d-0000-0000-C000-000000000046}");
        public Bitmap TakeSnapshot(Object pUnknown, Rectangle bmpRect)
        {
            IViewObject pViewObject = null;
            IntPtr intPtr = IntPtr.Zero;

            if (pUnknown == null)
                return null;
            if (! Marshal.IsComObject(pUnknown))
                return null;

            // The bitmap takes its width and height from bmpRect, and the same rectangle, offset
            // included, is passed as the drawing bounds.
            Bitmap bitmap = new Bitmap(bmpRect.Width, bmpRect.Height);
            Graphics g = Graphics.FromImage(bitmap);

            IntPtr pUnk = Marshal.GetIUnknownForObject(pUnknown);
            Marshal.QueryInterface(pUnk, ref IID_IViewObject, out intPtr);
            try
            {
                pViewObject = Marshal.GetTypedObjectForIUnknown(intPtr, typeof(IViewObject)) as IViewObject;
                // lindex -1 means the whole object; it draws into the GDI+ device context at bmpRect.
                pViewObject.Draw((int)DVASPECT.DVASPECT_CONTENT, -1, IntPtr.Zero, null, IntPtr.Zero, g.GetHdc(), new COMRECT(bmpRect), null, IntPtr.Zero, 0);
            }
            catch (Exception ecx)
            {
                Console.WriteLine(ecx.Message);
                // Rethrows after logging; the Graphics and the bitmap are disposed first.
                g.Dispose();
                bitmap.Dispose();
                throw ecx;
            }
            finally
            {
                // Both pointers were counted by GetIUnknownForObject and QueryInterface.
                Marshal.Release(pUnk);
                if (intPtr != IntPtr.Zero) Marshal.Release(intPtr);
            }
            // Reached only when drawing succeeded; disposing the Graphics leaves the drawn pixels
            // in the bitmap.
            g.Dispose();
            return bitmap;
        }

    }
}
