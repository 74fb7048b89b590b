/*
 * A fixed-size window showing one embedded sample image, zoomed to fit.
 */
using System.Windows.Forms;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 试卷格式示例图
    /// </summary>
    public partial class FormShowBmp : Form
    {
        public FormShowBmp()
        {
            InitializeComponent();
        }
    }
}
