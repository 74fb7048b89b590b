namespace MyExtRichTextBox
{
    /// <summary>
    /// Options that affect the results of IRichEditOle.GetObject.
    /// </summary>
    public enum GETOBJECTOPTIONS
    {
        /// <summary>
        /// Return no interfaces.
        /// </summary>
        REO_GETOBJ_NO_INTERFACES = 0x00000000,
        /// <summary>
        /// Request IOleObject.
        /// </summary>
        REO_GETOBJ_POLEOBJ = 0x00000001,
        /// <summary>
        /// Request IStorage.
        /// </summary>
        REO_GETOBJ_PSTG = 0x00000002,
        /// <summary>
        /// Request IOleClientSite.
        /// </summary>
        REO_GETOBJ_POLESITE = 0x00000004,
        /// <summary>
        /// Request all of the preceding interfaces.
        /// </summary>
        REO_GETOBJ_ALL_INTERFACES = 0x00000007,
    }
}
