using System.Drawing;
using System.Runtime.InteropServices;

namespace MyExtRichTextBox
{
	/// <summary>
	/// Native RECT passed by reference; a class so that null can be passed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class COMRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		public COMRECT(Rectangle r)
		{
			left = r.X;
			top = r.Y;
			right = r.Right;
			bottom = r.Bottom;
		}
	}
}
