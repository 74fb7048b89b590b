/*
 * Embeds a new OLE object at the caret. The RichEdit control's IRichEditOle supplies the client
 * site, and a temporary compound file holds the object's storage. OleCreate builds the object from
 * its class id, and an REOBJECT describing it is handed to InsertObject. The interop interfaces
 * are partial, and their methods must keep their native order because calls go by vtable slot.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MyExtRichTextBox
{
    /// <summary>
    /// 可插入 OLE 对象（如公式）的 RichTextBox；OLE 只在 Windows 上有，别处调用抛出异常
    /// </summary>
    public class OLERichTextBox : RichTextBox
    {
        /// <summary>
        /// WM_USER + 60 is the message that returns the control's IRichEditOle through lParam.
        /// </summary>
        private const int EM_GETOLEINTERFACE = 0x0400 + 60;
        private const int OLERENDER_DRAW = 1;
        private const int REO_CP_SELECTION = -1;
        private const uint REO_RESIZABLE = 0x1;
        private const uint REO_BELOWBASELINE = 0x2;
        /// <summary>
        /// Read-write, exclusive, create and delete-on-release; with a null name the storage is a
        /// temporary file removed when it is released.
        /// </summary>
        private const uint STGM_READWRITE_EXCLUSIVE_CREATE_DELETEONRELEASE = 0x2 | 0x10 | 0x1000 | 0x4000000;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, out IRichEditOle lParam);

        /// <summary>
        /// With PreserveSig = false a failed HRESULT becomes an exception, so each OLE step below
        /// either succeeds or throws.
        /// </summary>
        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void StgCreateDocfile([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved, out IStorage ppstgOpen);

        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void OleCreate(ref Guid rclsid, ref Guid riid, int renderopt, IntPtr pFormatEtc, IOleClientSite pClientSite, IStorage pStg, out IOleObject ppvObj);

        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void OleSetContainedObject([MarshalAs(UnmanagedType.IUnknown)] object pUnknown, bool fContained);

        /// <summary>
        /// 在插入点新建并嵌入 progId 的 OLE 对象
        /// </summary>
        public void InsertActiveX(string progId)
        {
            Guid clsid;
            global::OLERichTextBox.OleUIObjectDlg.CLSIDFromProgID(progId, out clsid);

            IRichEditOle richEditOle;
            SendMessage(this.Handle, EM_GETOLEINTERFACE, IntPtr.Zero, out richEditOle);
            IOleClientSite site;
            richEditOle.GetClientSite(out site);
            IStorage storage;
            StgCreateDocfile(null, STGM_READWRITE_EXCLUSIVE_CREATE_DELETEONRELEASE, 0, out storage);

            Guid iid = typeof(IOleObject).GUID;
            IOleObject oleObject;
            OleCreate(ref clsid, ref iid, OLERENDER_DRAW, IntPtr.Zero, site, storage, out oleObject);
            oleObject.SetClientSite(site);
            OleSetContainedObject(oleObject, true);

            REOBJECT reObject = new REOBJECT();
            // -1 inserts the object at the current selection rather than at a fixed character
            // position.
            reObject.cp = REO_CP_SELECTION;
            reObject.clsid = clsid;
            // Each GetComInterfaceForObject adds a reference, and the finally block releases all
            // three whether or not InsertObject throws.
            reObject.poleobj = Marshal.GetComInterfaceForObject(oleObject, typeof(IOleObject));
            reObject.pstg = Marshal.GetComInterfaceForObject(storage, typeof(IStorage));
            reObject.polesite = Marshal.GetComInterfaceForObject(site, typeof(IOleClientSite));
            reObject.dvaspect = DVASPECT.DVASPECT_CONTENT;
            reObject.dwFlags = REO_RESIZABLE | REO_BELOWBASELINE;
            try
            {
                richEditOle.InsertObject(reObject);
            }
            finally
            {
                Marshal.Release(reObject.poleobj);
                Marshal.Release(reObject.pstg);
                Marshal.Release(reObject.polesite);
            }
        }
    }

    /// <summary>
    /// RichEdit 的 OLE 接口；只声明到 InsertObject
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00020D00-0000-0000-C000-000000000046")]
    public interface IRichEditOle
    {
        void GetClientSite(out IOleClientSite lplpolesite);
        /// <summary>
        /// GetObjectCount, GetLinkCount and GetObject are declared so that InsertObject sits in its
        /// native vtable slot; removing or reordering them would call the wrong method.
        /// </summary>
        [PreserveSig]
        int GetObjectCount();
        [PreserveSig]
        int GetLinkCount();
        void GetObject(int iob, [In, Out] REOBJECT lpreobject, GETOBJECTOPTIONS flags);
        void InsertObject([In] REOBJECT lpreobject);
    }

    /// <summary>
    /// IOleObject；只声明 SetClientSite
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000112-0000-0000-C000-000000000046")]
    public interface IOleObject
    {
        /// <summary>
        /// SetClientSite is IOleObject's first method, so it can be declared alone.
        /// </summary>
        void SetClientSite(IOleClientSite pClientSite);
    }

    /// <summary>
    /// RichEdit 中的一个 OLE 对象
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class REOBJECT
    {
        /// <summary>
        /// The structure size comes from the managed layout, so the field order below must match
        /// the native REOBJECT.
        /// </summary>
        public int cbStruct = Marshal.SizeOf(typeof(REOBJECT));
        public int cp;
        public Guid clsid;
        public IntPtr poleobj;
        public IntPtr pstg;
        public IntPtr polesite;
        public int sizelCx;
        public int sizelCy;
        public DVASPECT dvaspect;
        public uint dwFlags;
        public uint dwUser;
    }
}
