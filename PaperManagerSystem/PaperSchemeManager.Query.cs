/*
 * Data access for BIZ_NRM_PAPERSCHEME, keyed on COL_NRM_PAPERNAME. Update rewrites every other
 * column of the matching row, and Delete removes rows by name. The QueryData overloads build
 * select text and run it. SchemeParameters names each parameter after its column, so every command
 * text must use those exact names.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 组卷方案按方案名更新、删除，与手动出卷删除方案相同
    /// </summary>
    public partial class PaperSchemeManager
    {
        /// <summary>
        /// 方案的各字段作为命令参数
        /// </summary>
        private static List<IDataParameter> SchemeParameters(PaperScheme Data)
        {
            // Null properties become empty strings, so an update with a null field blanks that
            // column instead of leaving it unchanged.
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@COL_NRM_PAPERNAME", Data.PaperHeader ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_ONENAME", Data.OneName ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_TWONAME", Data.TwoName ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_PRIMARYTITLE", Data.PrimaryTitle ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_SECONDARYTITLE", Data.SecondaryTitle ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_TESTTIME", Data.TestTime ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_CREATETIME", Data.CreateTime ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_SCORE", Data.Score ?? string.Empty));
            parms.Add(new SqlParameter("@COL_NRM_TEMPLATETYPE", Data.TemplateType ?? string.Empty));
            return parms;
        }

        public bool Update(PaperScheme Data)
        {
            StringBuilder Sql = new StringBuilder();
            // The name is not in the set list; it is used only as the where key, so this method
            // cannot rename a scheme.
            Sql.Append("update BIZ_NRM_PAPERSCHEME set COL_NRM_ONENAME = @COL_NRM_ONENAME, COL_NRM_TWONAME = @COL_NRM_TWONAME");
            Sql.Append(", COL_NRM_PRIMARYTITLE = @COL_NRM_PRIMARYTITLE, COL_NRM_SECONDARYTITLE = @COL_NRM_SECONDARYTITLE");
            Sql.Append(", COL_NRM_TESTTIME = @COL_NRM_TESTTIME, COL_NRM_CREATETIME = @COL_NRM_CREATETIME, COL_NRM_SCORE = @COL_NRM_SCORE");
            Sql.Append(", COL_NRM_TEMPLATETYPE = @COL_NRM_TEMPLATETYPE where COL_NRM_PAPERNAME = @COL_NRM_PAPERNAME");
            // Returns true only when exactly one row changed. An unknown name gives 0 and false.
            // Two rows with the same name give 2 and also false, even though both rows were
            // updated.
            return dataService.ExcuteCommand(Sql.ToString(), SchemeParameters(Data)) == 1;
        }

        public PaperScheme Delete(PaperScheme Data)
        {
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@COL_NRM_PAPERNAME", Data.PaperHeader ?? string.Empty));
            // The affected row count is ignored, and the same object is returned whether or not a
            // row existed.
            dataService.ExcuteCommand("delete from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = @COL_NRM_PAPERNAME", parms);
            return Data;
        }

        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            // For table T, fields {A,B} and an empty Where this runs "select A,B from T" with no
            // where clause.
            return QueryData("select " + string.Join(",", Fields.ToArray()) + " from " + TableName
                + (string.IsNullOrEmpty(Where) ? "" : " where " + Where));
        }

        public DataSet QueryData(string SqlCommandText)
        {
            DataSet data = new DataSet();
            DataTable table = dataService.GetDataTable(SqlCommandText);
            // A null table from GetDataTable leaves the DataSet empty instead of returning null.
            if (table != null) data.Tables.Add(table);
            return data;
        }
    }
}
