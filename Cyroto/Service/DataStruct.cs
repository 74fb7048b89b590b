/*
 * Defines the per-table entry that the transfer dictionaries hold, and the operation kinds that
 * the dialog tests one bit at a time.
 */
using System.Collections.Generic;

namespace Cyroto.Service
{
    /// <summary>
    /// 表的结构
    /// </summary>
    [System.Serializable]
    public struct TableProperty
    {
        public string TableName;

        public string Condition;

        /// <summary>
        /// 记录表中的长数据列
        /// </summary>
        public List<string> LongDataColumns;
    }

    /// <summary>
    /// 传输类型
    /// </summary>
    public enum UpDownType
    {
        /// <summary>
        /// Powers of two, so kinds add up: 9 is UPLOAD plus IMPORT.
        /// </summary>
        NONE = 0,
        UPLOAD = 1,
        DOWNLOAD = 2,
        EXPORT = 4,
        IMPORT = 8,
        UploadFromFile=16
    }
}
