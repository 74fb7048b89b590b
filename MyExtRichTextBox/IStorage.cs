using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{
	/// <summary>
	/// A structured storage; only passed on, no method is called.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000000B-0000-0000-C000-000000000046")]
	public interface IStorage
	{
	}
}
