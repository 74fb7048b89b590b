/*
 * A scheme record whose string properties map one to one onto BIZ_NRM_PAPERSCHEME columns;
 * PaperHeader is the key and is matched against COL_NRM_PAPERNAME. The static methods read one
 * scheme, test whether a name is free, and pass create and update to a new PaperSchemeManager.
 * Every database call opens its own DataService using the connection settings in GlobalConstants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 组卷方案：试卷的标题、编号方式、考试时间、总分和模板，按方案名（PaperHeader）保存在 BIZ_NRM_PAPERSCHEME 中
    /// </summary>
    public class PaperScheme
    {
        /// <summary>
        /// Stored in COL_NRM_PAPERNAME; lookups, updates and deletes all match on this value.
        /// </summary>
        public string PaperHeader { get; set; }
        public string OneName { get; set; }
        public string TwoName { get; set; }
        public string PrimaryTitle { get; set; }
        public string SecondaryTitle { get; set; }
        /// <summary>
        /// Every value is kept as a string, including time and score; nothing is parsed here.
        /// </summary>
        public string TestTime { get; set; }
        public string CreateTime { get; set; }
        public string Score { get; set; }
        public string TemplateType { get; set; }

        /// <summary>
        /// A new DataService is built on each access, reading GlobalConstants at that moment, so no
        /// connection object is shared between calls.
        /// </summary>
        static DataService Data
        {
            get { return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password); }
        }

        /// <summary>按名称读出方案；没有则返回空方案。</summary>
        public static PaperScheme GetPaperScheme(string name)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append("select COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,");
            SB.Append("COL_NRM_TESTTIME,COL_NRM_CREATETIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = @PaperName");
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@PaperName", name));
            DataTable dt = Data.GetDataTable(SB.ToString(), parms);
            PaperScheme scheme = new PaperScheme();
            // If several rows share the name, only the first is used. With no row, every property
            // stays null, so a caller can test PaperHeader for null to detect a missing scheme.
            // DBNull values become empty strings through ToString.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                scheme.PaperHeader = dr["COL_NRM_PAPERNAME"].ToString();
                scheme.OneName = dr["COL_NRM_ONENAME"].ToString();
                scheme.TwoName = dr["COL_NRM_TWONAME"].ToString();
                scheme.PrimaryTitle = dr["COL_NRM_PRIMARYTITLE"].ToString();
                scheme.SecondaryTitle = dr["COL_NRM_SECONDARYTITLE"].ToString();
                scheme.TestTime = dr["COL_NRM_TESTTIME"].ToString();
                scheme.CreateTime = dr["COL_NRM_CREATETIME"].ToString();
                scheme.Score = dr["COL_NRM_SCORE"].ToString();
                scheme.TemplateType = dr["COL_NRM_TEMPLATETYPE"].ToString();
            }
            return scheme;
        }

        /// <summary>名称未被占用时为 true。</summary>
        public static bool CheckPaperschema(string name)
        {
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@PaperName", name));
            object count = Data.ExcuteScalar("select count(*) from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = @PaperName", parms);
            // Any existing row makes this false; for example, a count of 1 or 2 returns false and
            // only 0 returns true.
            return Convert.ToInt32(count) == 0;
        }

        public static bool SavePaperSchema(PaperScheme scheme)
        {
            // A new manager is created for each call, and its result is returned unchanged.
            return new PaperSchemeManager().Create(scheme);
        }

        public static bool UpdatePaperSchema(PaperScheme scheme)
        {
            return new PaperSchemeManager().Update(scheme);
        }
    }
}
