/*
 * Converts objects to BinaryFormatter bytes, and DataSets to gzip-compressed XML that includes the
 * schema. Both decoders return null on any failure instead of throwing.
 */
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace Cyroto.Common.Encoder
{
    /// <summary>
    /// 对象与字节的转换
    /// </summary>
    public static class Serialize
    {
        public static byte[] SerializeToBytes(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 失败时返回 null
        /// </summary>
        public static object DeSerializeFromBytes(byte[] data)
        {
            // A null array also ends in the catch, because the MemoryStream constructor throws on
            // it.
            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                    return new BinaryFormatter().Deserialize(stream);
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// DataSet 与字节的转换：带结构的 XML，压缩存放
    /// </summary>
    public static class DataSetCoder
    {
        public static byte[] SerializeDataSet(DataSet ds)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The gzip stream must be disposed before ToArray so that its final block reaches
                // the memory stream; ToArray still works after the stream is closed.
                using (GZipStream zip = new GZipStream(stream, CompressionMode.Compress))
                    ds.WriteXml(zip, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 失败时返回 null
        /// </summary>
        public static DataSet DeSerializeDataSet(byte[] data)
        {
            try
            {
                DataSet ds = new DataSet();
                using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                    ds.ReadXml(zip, XmlReadMode.ReadSchema);
                return ds;
            }
            catch
            {
                return null;
            }
        }
    }
}
