/*
 * Holds a single process-wide score display type in a static string, initially null.
 */
namespace PaperManagerSystem
{
    /// <summary>
    /// 标题和分值显示类型。
    /// </summary>
    public class PaperScroeType
    {
        public PaperScroeType()
        {
        }
        public static string _ScoreType = null;
    }
}
