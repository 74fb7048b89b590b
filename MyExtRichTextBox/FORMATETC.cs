using System;
using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{

	/// <summary>
	/// The FORMATETC structure is a generalized Clipboard format. 
	/// </summary>
	[ComVisible(false), StructLayout(LayoutKind.Sequential)]
	public struct FORMATETC
	{
		//Specific type required for the call. For more information, see the CLIPFORMAT structure.
		public CLIPFORMAT		cfFormat;		//CLIPFORMAT

		//Target device for which the data is composed, or null if the data need not be composed for a particular device.
		public IntPtr			ptd;			//IntPtr

		//Portion or view of the object that is required.
		public DVASPECT			dwAspect;		//DVASPECT

		//Part of the object that is required when the data can be split across page boundaries.
		public int				lindex;			//int

		//Type of storage medium used to transfer the object's data. 
		public TYMED			tymed;				//TYMED
	}

}
