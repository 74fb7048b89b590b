/*
 * Plain data holder for one paper's identifier, name, grade, course, owner, creation date and
 * total score, each a property over its own private field.
 */
using System;

namespace PaperManagerSystem
{
	public class PaperInfo
	{
		public PaperInfo()
		{
		}
		private string m_PaperID;
		public string PaperID 
		{
			get { return m_PaperID; }
			set { m_PaperID = value; }
		}
		private string m_PaperName;
		public string PaperName 
		{
			get { return m_PaperName; }
			set { m_PaperName = value; }
		}
		private string m_Grade;
		public string Grade 
		{
			get { return m_Grade; }
			set { m_Grade = value; }
		}
		private string m_Course;
		public string Course 
		{
			get { return m_Course; }
			set { m_Course = value; }
		}
		private string m_Owner;
		public string Owner 
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}
		private DateTime m_CreateDate;
		public DateTime CreateDate 
		{
			get { return m_CreateDate; }
			set { m_CreateDate = value; }
		}
		private float m_TotalScore;
		public float TotalScore 
		{
			get { return m_TotalScore; }
			// Negative scores are ignored rather than rejected: the old value stays, so a new
			// instance given -5 still holds 0.
			set 
			{
				if(value >= 0)
				{
					m_TotalScore = value;
				}
			}
		}


	}
}
