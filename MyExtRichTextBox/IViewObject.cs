using System;
using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{
	/// <summary>
	/// IViewObject; only Draw, its first method, is declared.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000010d-0000-0000-C000-000000000046")]
	public interface IViewObject
	{
		void Draw(int dwDrawAspect, int lindex, IntPtr pvAspect, [In] DVTARGETDEVICE ptd, IntPtr hdcTargetDev, IntPtr hdcDraw,
			[In] COMRECT lprcBounds, [In] COMRECT lprcWBounds, IntPtr pfnContinue, int dwContinue);
	}

	/// <summary>
	/// Head of the native target device record; passed as null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DVTARGETDEVICE
	{
		public int tdSize;
		public short tdDriverNameOffset;
		public short tdDeviceNameOffset;
		public short tdPortNameOffset;
		public short tdExtDevmodeOffset;
	}
}
