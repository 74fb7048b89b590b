/*
 * Shows a read-only summary of the paper being built in either HandPapersForm or AutoPapersForm,
 * picked by the static PaperType set before the form opens. On load, the question-type grid is
 * filled from that form's SelectQuesList and SelectQuesDic, the difficulty grid from its
 * QuesDiffDic, and the score and question-count boxes from its static strings. Only after both
 * grids are filled do GetDiffCount and GetTypeCount read the count column and write each row's
 * share of the total into the third column, so the fill steps must run first. The two branches of
 * each method differ only in which source form they read.
 */
using System;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    public partial class PaperStructLook : Form
    {
     
        /// <summary>
        /// Must be "Hand" or "Auto" before the form loads; any other value, including the default
        /// empty string, leaves both grids and all three text boxes empty.
        /// </summary>
        public static string PaperType = "";
        public PaperStructLook()
        {
            InitializeComponent();
        }

        private void PaperStructLook_Load(object sender, EventArgs e)
        {
            InitTableStruct();
            InitDiffTable();
            // The three boxes are filled only when all three static strings of the chosen form are
            // non-null; if any one is null, all stay blank.
            if (PaperType == "Hand")
            {
                if (HandPapersForm._Paperscore != null 
                    && HandPapersForm.OneQuesCount != null 
                    && HandPapersForm.SmallQuesCount != null)
                {
                    tbxShowScore.Text = HandPapersForm._Paperscore;
                    tbxShowOneQues.Text = HandPapersForm.OneQuesCount;
                    tbxShowTwoQues.Text = HandPapersForm.SmallQuesCount;
                }
            }
            else if(PaperType == "Auto")
            {
                if (AutoPapersForm._Paperscore != null 
                    && AutoPapersForm.OneQuesCount != null 
                    && AutoPapersForm.SmallQuesCount != null)
                {
                    tbxShowScore.Text = AutoPapersForm._Paperscore;
                    tbxShowOneQues.Text = AutoPapersForm.OneQuesCount;
                    tbxShowTwoQues.Text = AutoPapersForm.SmallQuesCount;
                }
            }
            GetDiffCount();
            GetTypeCount();
        }
        /// <summary>
        /// Sums column 1 over all rows, then sets column 2 to each row's count divided by that sum
        /// as a percentage: counts 3 and 1 give a total of 4 and shares of 75% and 25%. Counts are
        /// parsed back from the cell text, so they must be integer strings as InitTableStruct
        /// writes them.
        /// </summary>
        private void GetTypeCount()
        {
            if (PaperType == "Hand")
            {
                int totalCount = 0;//统计试题总数
                for (int i = 0; i < DgvQuesStruct.Rows.Count; i++)
                {
                    totalCount = totalCount + int.Parse(DgvQuesStruct[1, i].Value.ToString());
                }
                float floattotalCount = totalCount;

                #region 比例计算
               
                for (int i = 0; i < DgvQuesStruct.Rows.Count; i++)
                {
                    // A zero count is written directly as "0%" without dividing.
                    if (DgvQuesStruct[1, i].Value.ToString() == "0")
                    {
                        DgvQuesStruct[2, i].Value = "0%";//如果是0就得出0的比值
                    }
                    else
                    {
                        float FloatPartCount = int.Parse(DgvQuesStruct[1, i].Value.ToString());//将int类型的数据转化成float类型的数据
                        float x = FloatPartCount / floattotalCount * 100;
                        // The percentage is written unrounded, in float's default text form.
                        DgvQuesStruct[2, i].Value = x.ToString() + "%";
                    }
                }
                #endregion
            }
            else if (PaperType == "Auto")
            {
                int totalCount = 0;//统计试题总数
                for (int i = 0; i < DgvQuesStruct.Rows.Count; i++)
                {
                    totalCount = totalCount + int.Parse(DgvQuesStruct[1, i].Value.ToString());
                }
                float floattotalCount = totalCount;

                #region 比例计算
                for (int i = 0; i < DgvQuesStruct.Rows.Count; i++)
                {
                    if (DgvQuesStruct[1, i].Value.ToString() == "0")
                    {
                        DgvQuesStruct[2, i].Value = "0%";//如果是0就得出0的比值
                    }
                    else
                    {
                        float FloatPartCount = int.Parse(DgvQuesStruct[1, i].Value.ToString());//将int类型的数据转化成float类型的数据
                        float x = FloatPartCount / floattotalCount * 100;
                        DgvQuesStruct[2, i].Value = x.ToString() + "%";
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Same percentage calculation as GetTypeCount, for the difficulty grid. The second loop
        /// runs over the source form's QuesDiffDic key count, which equals the row count because
        /// InitDiffTable adds exactly one row per key.
        /// </summary>
        private void GetDiffCount()
        {
            if (PaperType == "Hand")
            {
                int totalCount = 0;//统计试题总数
                for (int i = 0; i < DgvDiffLevelStruct.Rows.Count; i++)
                {
                    totalCount = totalCount + int.Parse(DgvDiffLevelStruct[1, i].Value.ToString());
                }
                float floattotalCount = totalCount;

                #region 比例计算
               
                for (int i = 0; i < HandPapersForm.QuesDiffDic.Keys.Count; i++)
                {
                    if (DgvDiffLevelStruct[1, i].Value.ToString() == "0")
                    {
                        DgvDiffLevelStruct[2, i].Value = "0%";//如果是0就得出0的比值
                    }
                    else
                    {
                        float FloatPartCount = int.Parse(DgvDiffLevelStruct[1, i].Value.ToString());//将int类型的数据转化成float类型的数据
                        float x = FloatPartCount / floattotalCount * 100;
                        DgvDiffLevelStruct[2, i].Value = x.ToString() + "%";
                    }
                }
                #endregion
            }
            else if (PaperType == "Auto")
            {
                int totalCount = 0;//统计试题总数
                for (int i = 0; i < DgvDiffLevelStruct.Rows.Count; i++)
                {
                    totalCount = totalCount + int.Parse(DgvDiffLevelStruct[1, i].Value.ToString());
                }
                float floattotalCount = totalCount;

                #region 比例计算
               
                for (int i = 0; i < AutoPapersForm.QuesDiffDic.Keys.Count; i++)
                {
                    if (DgvDiffLevelStruct[1, i].Value.ToString() == "0")
                    {
                        DgvDiffLevelStruct[2, i].Value = "0%";//如果是0就得出0的比值
                    }
                    else
                    {
                        float FloatPartCount = int.Parse(DgvDiffLevelStruct[1, i].Value.ToString());//将int类型的数据转化成float类型的数据
                        float x = FloatPartCount / floattotalCount * 100;
                        DgvDiffLevelStruct[2, i].Value = x.ToString() + "%";
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Clears the grid, then for each type name in SelectQuesList adds one row holding the name
        /// and its count from SelectQuesDic; clearing first keeps row index x in step with list
        /// index x. Any exception during filling is swallowed, leaving only the rows added before
        /// it.
        /// </summary>
        private void InitTableStruct()
        {

            if (PaperType == "Hand")//判断窗体类型,选择处理
            {
                try
                {
                    DgvQuesStruct.Rows.Clear();//清除表格中所有的行
                    for (int x = 0; x < HandPapersForm.SelectQuesList.Count; x++)//根据题型集合遍历表格,给表格添加数据
                    {
                        // Rows.Add(1) appends one empty row, whose cells are then set by column
                        // and row index.
                        DgvQuesStruct.Rows.Add(1);
                        string tempkey = HandPapersForm.SelectQuesList[x].ToString();
                        DgvQuesStruct[0, x].Value = tempkey;
                        DgvQuesStruct[1, x].Value = HandPapersForm.SelectQuesDic[tempkey].ToString();
                    }
                }
                catch { }
            }
            else if (PaperType == "Auto")                      //判断窗体类型,选择处理
            {
                try
                {
                    DgvQuesStruct.Rows.Clear();//清除表格中所有的行
                    for (int x = 0; x < AutoPapersForm.SelectQuesList.Count; x++)//根据题型集合遍历表格,给表格添加数据
                    {
                        DgvQuesStruct.Rows.Add(1);
                        string tempkey = AutoPapersForm.SelectQuesList[x].ToString();
                        DgvQuesStruct[0, x].Value = tempkey;
                        DgvQuesStruct[1, x].Value = AutoPapersForm.SelectQuesDic[tempkey].ToString();
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Adds one row per QuesDiffDic key in the dictionary's enumeration order, with the key as
        /// the difficulty name and its value as the count; i tracks the row just added. Unlike
        /// InitTableStruct, errors here are not caught.
        /// </summary>
        private void InitDiffTable()
        {
            if (PaperType == "Hand")                            //判断窗体类型,选择处理
            {
                int i = 0;
                DgvDiffLevelStruct.Rows.Clear();//清除表格中所有的行
                foreach (string key in HandPapersForm.QuesDiffDic.Keys)//根据难度集合遍历表格,给表格添加数据
                {
                    DgvDiffLevelStruct.Rows.Add(1);
                    DgvDiffLevelStruct[0, i].Value = key;
                    DgvDiffLevelStruct[1, i].Value = HandPapersForm.QuesDiffDic[key].ToString();
                    i++;
                }
            }
            else if (PaperType == "Auto")                       //判断窗体类型,选择处理
            {
                int i = 0;
                DgvDiffLevelStruct.Rows.Clear();//清除表格中所有的行
                foreach (string key in AutoPapersForm.QuesDiffDic.Keys)//根据难度集合遍历表格,给表格添加数据
                {
                    DgvDiffLevelStruct.Rows.Add(1);
                    DgvDiffLevelStruct[0, i].Value = key;
                    DgvDiffLevelStruct[1, i].Value = AutoPapersForm.QuesDiffDic[key].ToString();
                    i++;
                }
            }
        }

        /// <summary>
        /// Closes the dialog; nothing is written back to the source forms.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
