/*
 * Thin wrappers over File that read, write and append whole files, either as bytes or as text. The
 * text encoding is given by name and resolved through Encoding.GetEncoding.
 */
using System.IO;
using System.Text;

namespace Cyroto.Common.Encoder
{
    /// <summary>
    /// 文件读写
    /// </summary>
    public static class FileIO
    {
        /// <summary>
        /// 读出文件的全部字节，文件不存在时返回 null
        /// </summary>
        public static byte[] ReadFileToBytes(string path)
        {
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public static string ReadFileToString(string path, string encoding)
        {
            // Returns null for a missing file, like ReadFileToBytes.
            return File.Exists(path) ? File.ReadAllText(path, Encoding.GetEncoding(encoding)) : null;
        }

        public static void WriteFile(byte[] data, string path)
        {
            File.WriteAllBytes(path, data);
        }

        public static void WriteFile(string text, string encoding, string path)
        {
            File.WriteAllText(path, text, Encoding.GetEncoding(encoding));
        }

        public static void AppendFile(string text, string encoding, string path)
        {
            // Creates the file if it is missing; otherwise adds the text to its end.
            File.AppendAllText(path, text, Encoding.GetEncoding(encoding));
        }
    }
}
