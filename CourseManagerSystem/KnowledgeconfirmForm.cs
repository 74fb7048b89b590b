/*
 * Reuses the knowledge-point rename dialog with a new caption for renaming a second-level catalog,
 * and exposes its input box to callers as textBox1.
 */
using System.Windows.Forms;

namespace CourseManagerSystem
{
    /// <summary>
    /// 修改二级目录名称的对话框
    /// </summary>
    public class KnowledgeconfirmForm : OperateForm.KnowledgeUpdateForm
    {
        public KnowledgeconfirmForm()
        {
            this.Text = "修改二级目录";
        }

        public TextBox textBox1
        {
            get { return tbxNewKnowName; }
        }
    }
}
