using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{
	/// <summary>
	/// The container's site of an OLE object; only passed on, no method is called.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000118-0000-0000-C000-000000000046")]
	public interface IOleClientSite
	{
	}
}
