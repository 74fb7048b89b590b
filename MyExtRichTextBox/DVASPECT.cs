namespace MyExtRichTextBox
{
	/// <summary>
	/// How an OLE object is drawn.
	/// </summary>
	public enum DVASPECT
	{
		DVASPECT_CONTENT = 1,
		DVASPECT_THUMBNAIL = 2,
		DVASPECT_ICON = 4,
		DVASPECT_DOCPRINT = 8,
	}
}
