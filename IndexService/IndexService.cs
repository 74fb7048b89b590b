using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IndexService
{
    #region COM Interfaces to IFilter

    /// <summary>
    /// Methods must stay in the native vtable order, since the interface is declared IUnknown-based
    /// and is called by slot.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
    public interface IFilter
    {
        void Init([MarshalAs(UnmanagedType.U4)]
            IFILTER_INIT grfFlags, uint cAttributes,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
            FULLPROPSPEC[] aAttributes,
            ref uint pdwFlags);

        /// <summary>
        /// PreserveSig returns the HRESULT instead of throwing, so end-of-chunk and end-of-text
        /// codes can be tested. Init, GetValue and BindRegion throw on failure.
        /// </summary>
        [PreserveSig]
        int GetChunk(out STAT_CHUNK pStat);

        /// <summary>
        /// pcwcBuffer goes in as the buffer size in characters and comes back as the count written.
        /// The StringBuilder needs at least that capacity.
        /// </summary>
        [PreserveSig]
        int GetText(ref uint pcwcBuffer,
            [MarshalAs(UnmanagedType.LPWStr)]
            StringBuilder buffer);

        void GetValue(ref UIntPtr ppPropValue);

        void BindRegion([MarshalAs(UnmanagedType.Struct)] FILTERREGION origPos,
            ref Guid riid, ref UIntPtr ppunk);
    }
    #endregion

    /// <summary>
    /// Member names become Lucene field names through ToString, so renaming one breaks lookups in
    /// existing indexes.
    /// </summary>
    public enum DocField
    { 
        Text,
        Title,
        Path
    }

    #region Flags and Enum Constants

    /// <summary>
    /// The numbers are passed straight to Init, so the values matter and their order does not.
    /// </summary>
    [Flags]
    public enum IFILTER_INIT : uint
    {
        NONE = 0,
        CANON_PARAGRAPHS = 1,
        HARD_LINE_BREAKS = 2,
        CANON_HYPHENS = 4,
        CANON_SPACES = 8,
        APPLY_INDEX_ATTRIBUTES = 16,
        APPLY_CRAWL_ATTRIBUTES = 256,
        APPLY_OTHER_ATTRIBUTES = 32,
        INDEXING_ONLY = 64,
        SEARCH_LINKS = 128,
        FILTER_OWNED_VALUE_OK = 512
    }

    /// <summary>
    /// Values run from 0 to 4 by position, so members must not be reordered.
    /// </summary>
    public enum CHUNK_BREAKTYPE
    {
        CHUNK_NO_BREAK = 0,
        CHUNK_EOW,
        CHUNK_EOS,
        CHUNK_EOP,
        CHUNK_EOC
    }

    [Flags]
    public enum CHUNKSTATE
    {
        CHUNK_TEXT = 0x1,
        CHUNK_VALUE = 0x2,
        CHUNK_FILTER_OWNED_VALUE = 0x4
    }

    #endregion

    #region Structs

    public struct PROPSPEC
    {
        /// <summary>
        /// Property identifier type. This value is either the PRSPEC_LPWSTR or the PRSPEC_PROPID constant. 
        /// </summary>
        public uint ulKind;
        /// <summary>
        /// Property identifier value. If ulKind is PRSPEC_LPWSTR, then this value must be the pointer. If ulKind is PRSPEC_PROPID, then this value must be the property identifier. 
        /// </summary>
        public uint propid;
        /// <summary>
        /// Wide-character pointer to a string containing the property identifier value. This member is valid only if ulKind is equal to PRSPEC_LPWSTR. 
        /// </summary>
        public IntPtr lpwstr;
    }

    public struct FULLPROPSPEC
    {
        public Guid guidPropSet;
        public PROPSPEC psProperty;
    }

    /// <summary>
    /// Field order must match the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STAT_CHUNK
    {
        public uint idChunk;

        [MarshalAs(UnmanagedType.U4)]
        public CHUNK_BREAKTYPE breakType;

        [MarshalAs(UnmanagedType.U4)]
        public CHUNKSTATE flags;
        public uint locale;

        [MarshalAs(UnmanagedType.Struct)]
        public FULLPROPSPEC attribute;
        public uint idChunkSource;
        public uint cwcStartSource;
        public uint cwcLenSource;
    }

    public struct FILTERREGION
    {
        public uint idChunk;
        public uint cwcStart;
        public uint cwcExtent;
    }

    #endregion
}
