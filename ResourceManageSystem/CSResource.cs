/*
 * Plain data holders. CSResource carries a chosen file's name, type, size, full path and three
 * timestamps, all as strings, and ThreadParams carries one TreeNode.
 */
namespace ResourceManageSystem
{
    /// <summary>
    /// 选中的资源文件（上传资源使用）
    /// </summary>
    public class CSResource
    {
        public string Name;
        public string Type;
        public string Size;
        public string FileFullPath;
        public string CreateTime;
        public string AccessTime;
        public string ModifyTime;
    }

    /// <summary>
    /// 刷新文件视图的线程参数
    /// </summary>
    public class ThreadParams
    {
        public System.Windows.Forms.TreeNode Node;
    }
}
