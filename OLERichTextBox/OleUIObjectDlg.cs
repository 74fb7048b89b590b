/*
 * Shows the OLE Insert Object dialog for an owner form. When the user creates a new object of one
 * of two equation classes, it embeds that object in the rich text box and then cuts and re-pastes
 * it through the clipboard. Two helpers translate between ProgID strings and CLSID strings through
 * ole32. Both return a fallback value instead of throwing when the lookup fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MyExtRichTextBox;

namespace OLERichTextBox
{
	public class OleUIObjectDlg
	{
		#region StructLayout

		/// <summary>
		/// Fields are laid out in declaration order to mirror the native insert-object block, and
		/// cbStruct must hold the marshaled size. The string fields are ANSI to match the Ansi
		/// import below.
		/// </summary>
		public struct  OleUIInsertObjectType
		{
			public int cbStruct;
			public UInt32 dwFlags;
			public IntPtr hWndOwner;
			[MarshalAs( UnmanagedType.LPStr )]
			public string lpszCaption;
			public IntPtr lpfnHook;
			public IntPtr lCustData;
			public IntPtr hInstance;
			[MarshalAs( UnmanagedType.LPStr )]
			public string lpszTemplate;
			public IntPtr hResource;
			public Guid clsid;
			[MarshalAs( UnmanagedType.LPStr )]
			public string lpszFile;
			public UInt32 cchFile;
			public UInt32 cClsidExclude;
			public IntPtr lpClsidExclude;
			public Guid IID;
			public UInt32 oleRender;
			public IntPtr lpFormatEtc;
			public IOleClientSite lpIOleClientSite;
			public IStorage lpIStorage;
			public IntPtr ppvObj;
			public UInt32 sc;
			public IntPtr hMetaPict;
		}

		#endregion

		#region DLLImport

		/// <summary>
		/// Updates lpIO in place and returns a status that is compared with the OLEUI_ codes. The
		/// rewritten dwFlags and clsid report what the user chose.
		/// </summary>
		[DllImport("oledlg.dll", CharSet=CharSet.Ansi)]
		public static extern Int32 OleUIInsertObject([In, Out] ref OleUIInsertObjectType lpIO);

		[DllImport("ole32.dll", CharSet=CharSet.Auto)]
		public static extern void CoTaskMemFree(IntPtr pv);

        [DllImport("kernel32", CharSet = CharSet.Auto)]
		public static extern void CopyMemory(IntPtr Destination, IntPtr Source, UInt32 Length);

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into a thrown exception, and
        /// ConvertProgIdToClassId relies on that to fall back.
        /// </summary>
        [DllImport("ole32.dll", PreserveSig = false)]
        public static extern void CLSIDFromProgIDEx([MarshalAs(UnmanagedType.LPWStr)]string progId, out Guid clsid);
        
        [DllImport("ole32.dll", PreserveSig = false)]
        public static extern void CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)]string progId, out Guid clsid);

        /// <summary>
        /// Returns the HRESULT directly, where zero means success; the marshaler copies the
        /// returned string and frees the native buffer.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern Int32 ProgIDFromCLSID([In] ref Guid clsid, [MarshalAs(UnmanagedType.LPWStr)] out string lplpszProgID);

		#endregion

        #region Constants

        /// <summary>
        /// Of these flag bits only IOF_SELECTCREATENEW is used, both to preselect Create New and to
        /// test the user's choice afterward.
        /// </summary>
        private const Int32 IOF_SHOWHELP                = 0x00000001;
        private const Int32 IOF_SELECTCREATENEW         = 0x00000002;
        private const Int32 IOF_SELECTCREATEFROMFILE    = 0x00000004;
        private const Int32 IOF_CHECKLINK               = 0x00000008;
        private const Int32 IOF_CHECKDISPLAYASICON      = 0x00000010;
        private const Int32 IOF_CREATENEWOBJECT         = 0x00000020;
        private const Int32 IOF_CREATEFILEOBJECT        = 0x00000040;
        private const Int32 IOF_CREATELINKOBJECT        = 0x00000080;
        private const Int32 IOF_DISABLELINK             = 0x00000100;
        private const Int32 IOF_VERIFYSERVERSEXIST      = 0x00000200;
        private const Int32 IOF_DISABLEDISPLAYASICON    = 0x00000400;
        private const Int32 IOF_HIDECHANGEICON          = 0x00000800;
        private const Int32 IOF_SHOWINSERTCONTROL       = 0x00001000;
        private const Int32 IOF_SELECTCREATECONTROL     = 0x00002000;

        /// <summary>
        /// Of these return codes only OLEUI_OK is tested.
        /// </summary>
        private const Int32 OLEUI_FALSE     = 0x00000000;
        private const Int32 OLEUI_OK        = 0x00000001;
        private const Int32 OLEUI_CANCEL    = 0x00000002;

		#endregion

		/// <summary>
		/// A status other than OK, a choice other than Create New, or a class that is not one of
		/// the two equation ProgIDs leaves RichEdit untouched.
		/// </summary>
		public static void ShowOleUIInsertObject(MyExtRichTextBox.OLERichTextBox RichEdit, Form Owner)
		{
            string progId;
			OleUIInsertObjectType lpIO = new OleUIInsertObjectType();
			lpIO.cbStruct	= Marshal.SizeOf( typeof( OleUIInsertObjectType ) );
			lpIO.dwFlags	= IOF_SELECTCREATENEW;
			lpIO.hWndOwner	= Owner.Handle;
			// Holds 255 spaces so the marshaled ANSI buffer can take cchFile characters; the path
			// is never read back.
			lpIO.lpszFile	= new string( ' ', 255 );
			lpIO.cchFile	= 255;

            Int32 status = OleUIInsertObject(ref lpIO);

			if( status == OLEUI_OK )
			{
				// The dialog rewrites dwFlags, so this tests whether Create New was still selected
				// when the user confirmed.
				if( ( lpIO.dwFlags & IOF_SELECTCREATENEW ) == IOF_SELECTCREATENEW )
                {
                    status = ProgIDFromCLSID(ref lpIO.clsid, out progId);
                    // Only the two equation ProgIDs are embedded, compared case-insensitively;
                    // every other choice, and a class with no ProgID, is ignored.
                    if (status == 0 && (progId.ToLower() == "equation.3" || progId.ToLower() == "equation.dsmt4"))
                    {
                        RichEdit.InsertActiveX(progId);
                        // This assumes the caret sits just after the inserted object. For example,
                        // a caret at 10 selects position 9, length 1. The object is then copied,
                        // deleted and pasted back, and the clipboard is cleared, so whatever it
                        // held before the Copy is lost.
                        RichEdit.SelectionStart = RichEdit.SelectionStart - 1;
                        RichEdit.SelectionLength = 1;
                        RichEdit.Copy();
                        RichEdit.SelectedText = string.Empty;
                        RichEdit.Paste();
                        Clipboard.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// converts a program id (progId) into a class id (classID)
        /// </summary>
        /// <param name="progID">progId to convert</param>
        /// <returns>if program id is valid class id will be returned, otherwise progID</returns>
        public static string ConvertProgIdToClassId(string progID)
        {
            // The Ex lookup is tried first. If it throws, the plain lookup is tried, and if that
            // throws too the input string is returned unchanged.
            Guid clsid;
            try
            {
                CLSIDFromProgIDEx(progID, out clsid);
            }
            catch
            {
                try
                {
                    CLSIDFromProgID(progID, out clsid);
                }
                catch
                {
                    return progID;
                }
            }
            // Produces 32 hex digits in 8-4-4-4-12 groups, without braces and upper-cased.
            return clsid.ToString().ToUpper();
        }

        public static string ConvertClassIdToProgId(string classID)
        {
            // Every '!' is stripped before parsing. The Guid constructor accepts braced or plain
            // forms, and a malformed string throws FormatException here, outside the try.
            Guid clsid = new Guid(classID.Replace("!", ""));
            string progId = null;

            try
            {
                // The status returned by the call is ignored; only an exception raised during the
                // call produces the null return below.
                ProgIDFromCLSID(ref clsid, out progId);
            }
            catch (Exception ex)
            {
                return null;
            }
            return progId;
        }

	}
}
