/*
 * A form for editing question attribute dictionary entries, built on DictionryForm. On load it
 * asks the base form to load dictionary type "2", and it overrides IsReference so that the base
 * form can ask whether any question uses a code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 试题属性设置
    /// </summary>
    public partial class Dictionary : DictionryForm
    {
        public Dictionary()
        {
            InitializeComponent();
        }

        private void Dictionary_Load(object sender, EventArgs e)
        {
            LoadDictionaryType("2");
        }

        /// <summary>
        /// True when the count is not zero. A question counts if its COL_NRM_TYPE or
        /// COL_NRM_DIFFICULTY starts with the code, so the code "01" also counts a row holding
        /// "0102". Null becomes empty and quotes are doubled.
        /// </summary>
        public override bool IsReference(string DicCode)
        {
            string code = (DicCode ?? "").Replace("'", "''");
            StringBuilder sb = new StringBuilder();
            sb.Append("Select Count(ID) From BIZ_NRM_QUESTIONS Where COL_NRM_TYPE like '");
            sb.Append(code);
            sb.Append("%' or COL_NRM_DIFFICULTY like '");
            sb.Append(code);
            sb.Append("%'");
            object obj = dataService.ExcuteScalar(sb.ToString());
            return obj.ToString() != "0" ? true : false;
        }

    }
}
