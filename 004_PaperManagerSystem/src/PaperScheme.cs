using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 组卷方案：试卷信息的九项，存于 BIZ_NRM_PAPERSCHEME，以 COL_NRM_PAPERNAME 为名。
    /// </summary>
    public class PaperScheme
    {
        public string PaperHeader;
        public string OneName;
        public string TwoName;
        public string PrimaryTitle;
        public string SecondaryTitle;
        public string TestTime;
        public string CreateTime;
        public string Score;
        public string TemplateType;

        static DataService Data
        {
            get { return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password); }
        }

        static List<IDataParameter> Parameters(PaperScheme scheme)
        {
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@PaperName", scheme.PaperHeader ?? ""));
            parms.Add(new SqlParameter("@OneName", scheme.OneName ?? ""));
            parms.Add(new SqlParameter("@TwoName", scheme.TwoName ?? ""));
            parms.Add(new SqlParameter("@PrimaryTitle", scheme.PrimaryTitle ?? ""));
            parms.Add(new SqlParameter("@SecondaryTitle", scheme.SecondaryTitle ?? ""));
            parms.Add(new SqlParameter("@TestTime", scheme.TestTime ?? ""));
            parms.Add(new SqlParameter("@CreateTime", scheme.CreateTime ?? ""));
            parms.Add(new SqlParameter("@Score", scheme.Score ?? ""));
            parms.Add(new SqlParameter("@TemplateType", scheme.TemplateType ?? ""));
            return parms;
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
            return Convert.ToInt32(count) == 0;
        }

        public static bool SavePaperSchema(PaperScheme scheme)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append("insert into BIZ_NRM_PAPERSCHEME (COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,");
            SB.Append("COL_NRM_TESTTIME,COL_NRM_CREATETIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE) values ");
            SB.Append("(@PaperName,@OneName,@TwoName,@PrimaryTitle,@SecondaryTitle,@TestTime,@CreateTime,@Score,@TemplateType)");
            return Data.ExcuteCommand(SB.ToString(), Parameters(scheme)) == 1;
        }

        public static bool UpdatePaperSchema(PaperScheme scheme)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append("update BIZ_NRM_PAPERSCHEME set COL_NRM_ONENAME = @OneName,COL_NRM_TWONAME = @TwoName,COL_NRM_PRIMARYTITLE = @PrimaryTitle,");
            SB.Append("COL_NRM_SECONDARYTITLE = @SecondaryTitle,COL_NRM_TESTTIME = @TestTime,COL_NRM_CREATETIME = @CreateTime,COL_NRM_SCORE = @Score,");
            SB.Append("COL_NRM_TEMPLATETYPE = @TemplateType where COL_NRM_PAPERNAME = @PaperName");
            return Data.ExcuteCommand(SB.ToString(), Parameters(scheme)) > 0;
        }
    }
}
