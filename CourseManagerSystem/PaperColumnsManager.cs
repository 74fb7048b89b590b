/*
 * Reuses the question column manager for paper columns by pointing Table at BIZ_NRM_PAPERCATLOG
 * and renaming the root node and window captions.
 */
namespace CourseManagerSystem
{
    /// <summary>
    /// 试卷栏目管理：与试题栏目管理相同的一级、二级目录，保存在 BIZ_NRM_PAPERCATLOG 中
    /// </summary>
    public class PaperColumnsManager : QuestionColumnsManager
    {
        public PaperColumnsManager()
        {
            Table = "BIZ_NRM_PAPERCATLOG";
            Root.Text = "试卷栏目库";
            this.Name = "PaperColumnsManager";
            this.TabText = "试卷栏目管理";
            this.Text = "试卷栏目管理";
        }
    }
}
