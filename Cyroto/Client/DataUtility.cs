/*
 * Reads and writes one large binary or text column in the row whose key column equals a given
 * value, in either the local or the remote database from DACClient. Reads go through Chunk, which
 * fetches one SUBSTRING piece per query. ReadBinary and ReadText append pieces until a short one
 * marks the end. Writes send the whole value in a single parameterized UPDATE.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Common;

namespace Cyroto.Client
{
    /// <summary>
    /// 长数据列（二进制、长文本）的读写。读取时每次取 chunkSize 个字节或字符。
    /// 参数依次为表、主键列、主键值、数据列[、数据]、每次的长度
    /// </summary>
    public static class DataUtility
    {
        public static byte[] GetBinaryData(string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            return ReadBinary(DACClient.Local, table, keyColumn, keyValue, column, chunkSize);
        }

        public static string GetTxtDatas(string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            return ReadText(DACClient.Local, table, keyColumn, keyValue, column, chunkSize);
        }

        public static byte[] RemoteGetBinaryData(string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            return ReadBinary(DACClient.Remote, table, keyColumn, keyValue, column, chunkSize);
        }

        public static string RemoteGetTxtDatas(string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            return ReadText(DACClient.Remote, table, keyColumn, keyValue, column, chunkSize);
        }

        public static int SaveBinaryData(string table, string keyColumn, string keyValue, string column, byte[] data, int chunkSize)
        {
            return Write(DACClient.Local, table, keyColumn, keyValue, column, data);
        }

        public static int SaveTextData(string table, string keyColumn, string keyValue, string column, string data, int chunkSize)
        {
            return Write(DACClient.Local, table, keyColumn, keyValue, column, data);
        }

        public static int RemoteSaveBinaryData(string table, string keyColumn, string keyValue, string column, byte[] data, int chunkSize)
        {
            return Write(DACClient.Remote, table, keyColumn, keyValue, column, data);
        }

        public static int RemoteSaveTextData(string table, string keyColumn, string keyValue, string column, string data, int chunkSize)
        {
            return Write(DACClient.Remote, table, keyColumn, keyValue, column, data);
        }

        /// <summary>
        /// 从 start 起取 chunkSize 长的一段
        /// </summary>
        private static object Chunk(DataService db, string table, string keyColumn, string keyValue, string column, int start, int chunkSize)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@Key", keyValue));
            parameters.Add(new SqlParameter("@Start", start));
            parameters.Add(new SqlParameter("@Length", chunkSize));
            // SQL SUBSTRING counts from 1, in bytes for binary columns and in characters for text
            // columns; a start past the end yields an empty value rather than null.
            return db.ExcuteScalar("SELECT SUBSTRING(" + column + ", @Start, @Length) FROM " + table + " WHERE " + keyColumn + " = @Key", parameters);
        }

        private static byte[] ReadBinary(DataService db, string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            MemoryStream data = new MemoryStream();
            // Starts at 1 to match SUBSTRING's 1-based positions.
            for (int start = 1; ; start += chunkSize)
            {
                byte[] part = Chunk(db, table, keyColumn, keyValue, column, start, chunkSize) as byte[];
                // A null first piece, from no row or a null column, gives null; a null later piece
                // ends with what was read so far.
                if (part == null)
                    return start == 1 ? null : data.ToArray();
                data.Write(part, 0, part.Length);
                // A piece shorter than chunkSize is the last one. With chunkSize 4 and 10 bytes
                // the pieces are 4, 4, 2. With exactly 8 bytes, a third, empty piece ends the
                // loop.
                if (part.Length < chunkSize)
                    return data.ToArray();
            }
        }

        private static string ReadText(DataService db, string table, string keyColumn, string keyValue, string column, int chunkSize)
        {
            StringBuilder text = new StringBuilder();
            for (int start = 1; ; start += chunkSize)
            {
                // Same loop as ReadBinary, counting characters instead of bytes.
                string part = Chunk(db, table, keyColumn, keyValue, column, start, chunkSize) as string;
                if (part == null)
                    return start == 1 ? null : text.ToString();
                text.Append(part);
                if (part.Length < chunkSize)
                    return text.ToString();
            }
        }

        /// <summary>
        /// 数据库就在本机，一次写入整个值
        /// </summary>
        private static int Write(DataService db, string table, string keyColumn, string keyValue, string column, object data)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@Key", keyValue));
            parameters.Add(new SqlParameter("@Data", data));
            // Returns the number of rows updated; 0 means no row has that key, and no row is
            // inserted.
            return db.ExcuteCommand("UPDATE " + table + " SET " + column + " = @Data WHERE " + keyColumn + " = @Key", parameters);
        }
    }
}
