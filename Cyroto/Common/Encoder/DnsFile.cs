/*
 * Packs a list of files into one gzip-compressed package, or unpacks such a package into a
 * directory. The stream holds a marker, an identifier string and a file count, then each file's
 * bare name, byte length and bytes. UnPackage reads these back in the same order.
 */
using System.IO;
using System.IO.Compression;

namespace Cyroto.Common.Encoder
{
    /// <summary>
    /// 打包文件：把多个文件压缩存入一个包，或从包中取出到一个目录
    /// </summary>
    public class DnsFile
    {
        const string Mark = "DNSF";

        /// <summary>
        /// 要打包的文件
        /// </summary>
        public FileInfo[] FileInfos { get; set; }

        /// <summary>
        /// 包的标识
        /// </summary>
        public SystemInfo PackageSysInfo { get; set; }

        /// <summary>
        /// 包内依次存放：标记、包的标识、文件数，再逐个是文件名（不含目录）、长度和内容
        /// </summary>
        public void Package(string outputFile)
        {
            using (GZipStream zip = new GZipStream(File.Create(outputFile), CompressionMode.Compress))
            using (BinaryWriter writer = new BinaryWriter(zip))
            {
                writer.Write(Mark);
                // A missing info object or Guid is written as an empty string so the layout does
                // not change; UnPackage reads and discards this value.
                writer.Write(PackageSysInfo == null || PackageSysInfo.Guid == null ? "" : PackageSysInfo.Guid);
                // FileInfos must be set before the call; each entry's file is read from disk in
                // full.
                writer.Write(FileInfos.Length);
                foreach (FileInfo info in FileInfos)
                {
                    byte[] data = File.ReadAllBytes(info.FileName);
                    // Keeps only the part after the last / or \, e.g. C:\data\a.db is stored as
                    // a.db.
                    writer.Write(info.FileName.Substring(info.FileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1));
                    writer.Write(data.Length);
                    writer.Write(data);
                }
            }
        }

        public void UnPackage(string packageFile, string destDir)
        {
            using (GZipStream zip = new GZipStream(File.OpenRead(packageFile), CompressionMode.Decompress))
            using (BinaryReader reader = new BinaryReader(zip))
            {
                // A stream without the marker throws InvalidDataException.
                if (reader.ReadString() != Mark)
                    throw new InvalidDataException("不是备份文件：" + packageFile);
                reader.ReadString();
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    // GetFileName drops any directory part, so every file lands directly in
                    // destDir; a repeated name overwrites the earlier file.
                    string name = Path.GetFileName(reader.ReadString());
                    File.WriteAllBytes(Path.Combine(destDir, name), reader.ReadBytes(reader.ReadInt32()));
                }
            }
        }
    }

    /// <summary>
    /// 包中的文件
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// Within this namespace FileInfo means this class, not System.IO.FileInfo, because types
        /// in the enclosing namespace take precedence over using directives.
        /// </summary>
        public string FileName { get; set; }
    }

    /// <summary>
    /// 包的信息
    /// </summary>
    public class SystemInfo
    {
        public string Guid { get; set; }
    }
}
