/*
 * Static text fields for the paper header; wizardPage1_CloseFromNext copies the page-one values
 * into them, and LookPaper, BtnSavePaperSchema_Click and button4_Click read them later.
 */
using System.Windows.Forms;
using CourseManagerSystem;
using Common;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

namespace PaperManagerSystem
{
    public partial class HandPapersForm : Form
    {
        public static string _paperName;
        public static string _FpaperName;
        public static string _Paperscore;
        public static string _paperStyle;
        public static string _oneTitle;
        public static string _twoTitle;
        public static string _testtime;

        
    }
}
