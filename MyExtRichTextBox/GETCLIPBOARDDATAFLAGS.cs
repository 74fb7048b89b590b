/*
 * Names the clipboard operation codes, from paste through drag, as integers.
 */
namespace MyExtRichTextBox
{
	public enum GETCLIPBOARDDATAFLAGS
	{
		RECO_PASTE	= 0x00000000,
		RECO_DROP	= 0x00000001,
		RECO_COPY	= 0x00000002,
		RECO_CUT	= 0x00000003,
		RECO_DRAG	= 0x00000004,
	}
}
