/*
 * A plain data holder for one question. Each property reads and writes its own private field with
 * no checks or conversion. KnowledgePointList starts as an empty list in the constructor, so
 * callers can add to it at once. Knowledge points are kept as CellInfo, the same type that
 * ChooseKnowledge places in CellList.
 */
using System;
using System.Collections.Generic;
using Common;

namespace QuestionsManagerSystem
{
    public class Question
    {
        private string m_QuestionID;
        private string m_Type;//题型
        private string m_Content;//内容
        private string m_Answer;//答案
        private string m_Difficulty;//难易
        private string m_Owner;//创建人
        /// <summary>
        /// Holds DateTime.MinValue, the default for a DateTime field, until CreateDate is set.
        /// </summary>
        private DateTime m_CreateDate;//创建时间
        private string m_Source;//来源
        /// <summary>
        /// Entries are CellInfo, carrying both name and code; the setter replaces the whole list
        /// and accepts null.
        /// </summary>
        private List<CellInfo> m_KnowledgePointList;
        private string m_bar;//栏目
        private string m_year;
        private string m_keywords;
        private string m_onebar;
        private string m_twobar;
        /// <summary>
        /// Static, so First and Second hold one value shared by every Question rather than one per
        /// question.
        /// </summary>
        public static string First;
        public static string Second;

        public Question()
        {
            m_KnowledgePointList = new List<CellInfo>();
        }

        /// <summary>
        /// Stored in its own field, separate from QuestionBar and TwoBarName; setting one never
        /// changes the others.
        /// </summary>
        public string OneBarName
        {
            set { m_onebar = value; }
            get { return m_onebar; }
        }

        public string TwoBarName
        {
            set { m_twobar = value; }
            get { return m_twobar; }
        }

        public string Year
        {
            set { m_year = value; }
            get { return m_year; }
        }

        public string Keywords
        {
            set { m_keywords = value; }
            get { return m_keywords; }
        }

        public string QuestionID
        {
            set { m_QuestionID = value; }
            get { return m_QuestionID; }
        }

        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }

        public string Answer
        {
            set { m_Answer = value; }
            get { return m_Answer; }
        }

        public string Difficulty
        {
            set { m_Difficulty = value; }
            get { return m_Difficulty; }
        }

        public string Owner
        {
            set { m_Owner = value; }
            get { return m_Owner; }
        }

        public string Source
        {
            set { m_Source = value; }
            get { return m_Source; }
        }

        public DateTime CreateDate
        {
            set { m_CreateDate = value; }
            get { return m_CreateDate; }
        }

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes to it show up in this
        /// question.
        /// </summary>
        public List<CellInfo> KnowledgePointList
        {
            set { m_KnowledgePointList = value; }
            get { return m_KnowledgePointList; }
        }

        public string QuestionBar
        {
            get { return m_bar; }
            set { m_bar = value; }
        }
    }
}
