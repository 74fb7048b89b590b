/*
 * Holds a knowledge point with an ID, a caption and a parent ID; equality, hashing and display all
 * rest on the ID alone.
 */
using System;

namespace CourseManagerSystem
{
    public class KnowledgePoint
    {
        private string m_KnowledgeID;
        private string m_ParentID;
        private string m_Caption;
        /// <summary>
        /// Starts with an empty caption; the ID and parent ID stay null until set.
        /// </summary>
        public KnowledgePoint()
            : this("")
        { }

        public KnowledgePoint(String Name)
        {
            Caption = Name;
        }

        public String KnowledgeID
        {
            get { return m_KnowledgeID; }
            set { m_KnowledgeID = value; }
        }

        public String Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        public String ParentID
        {
            get { return m_ParentID; }
            set { m_ParentID = value; }
        }

        public override string ToString()
        {
            return KnowledgeID;
        }

        /// <summary>
        /// A null ID hashes to 0, which matches Equals, where two points whose IDs are both null
        /// count as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return KnowledgeID == null ? 0 : KnowledgeID.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            KnowledgePoint b = obj as KnowledgePoint;
            return b != null && b.KnowledgeID == KnowledgeID;
        }
    }
}
