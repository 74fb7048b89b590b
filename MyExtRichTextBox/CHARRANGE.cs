/*
 * Sequential pair of character positions marshaled to native code.
 */
using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{
	[StructLayout(LayoutKind.Sequential)]
	public struct CHARRANGE
	{
		public int cpMin;
		public int cpMax;
	}
}
