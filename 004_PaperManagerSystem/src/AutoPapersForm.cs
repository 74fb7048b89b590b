using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 自动出卷（第 10 步）：此处仅有手动出卷与其共用的对话框读写的静态成员，与 HandPapersForm 的同名成员对应。
    /// </summary>
    public partial class AutoPapersForm : Form
    {
        public static string _Paperscore;
        public static string OneQuesCount = null;
        public static string SmallQuesCount = null;
        public static Dictionary<string, int> SelectQuesDic = new Dictionary<string, int>();
        public static List<string> SelectQuesList = new List<string>();
        public static Dictionary<string, int> QuesDiffDic = new Dictionary<string, int>();
        public static Dictionary<string, List<string>> QuestionKnowCodeDic = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> quesNumList = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> QuesAndKnowDictionary = new Dictionary<string, List<string>>();
    }
}
