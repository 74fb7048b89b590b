/*
 * Data access for paper rows in BIZ_NRM_PAPER, where Paper is an alias for SavePaper. Update hands
 * off to SavePaper.UpdatePaper. Delete matches rows on the paper name. Both QueryData overloads
 * return a DataSet that holds at most one table.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Common;
using Paper = PaperManagerSystem.SavePaper;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷数据管理：试卷按名称更新、删除，与 SavePaper 相同
    /// </summary>
    public partial class PaperManager
    {
        /// <summary>
        /// 试卷的各字段作为命令参数；文件内容从 PaperFileName 读入
        /// </summary>
        private static List<IDataParameter> PaperParameters(Paper Data)
        {
            // Null string fields become empty strings, so every parameter has a value. The
            // creation time is always the current time, not a value from the record.
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@papername", Data.PaperName ?? string.Empty));
            parms.Add(new SqlParameter("@paperFounder", Data.PaperFounder ?? string.Empty));
            parms.Add(new SqlParameter("@paperCreatetime", GlobalConstants.GetDateTimeFormat(System.DateTime.Now)));
            parms.Add(new SqlParameter("@paperfilename", Data.PaperFileName ?? string.Empty));
            SqlParameter file = new SqlParameter("@file", SqlDbType.Image);
            // The whole file is read into memory when this runs, so the path must still exist and
            // be readable; ReadAllBytes throws otherwise.
            file.Value = File.ReadAllBytes(Data.PaperFileName);
            parms.Add(file);
            parms.Add(new SqlParameter("@PaperBar", Data.PaperBar ?? string.Empty));
            parms.Add(new SqlParameter("@papercontent", Data.PaperContent ?? string.Empty));
            return parms;
        }

        public bool Update(Paper Data)
        {
            return SavePaper.UpdatePaper(Data);
        }

        public Paper Delete(Paper Data)
        {
            List<IDataParameter> parms = new List<IDataParameter>();
            parms.Add(new SqlParameter("@papername", Data.PaperName ?? string.Empty));
            // Every row with this name is removed. The affected row count is ignored, and the same
            // object is returned either way.
            dataService.ExcuteCommand("delete from BIZ_NRM_PAPER where COL_NRM_PAPERNAME = @papername", parms);
            return Data;
        }

        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            // For table T, fields {A,B} and Where "X=1" this runs "select A,B from T where X=1"; a
            // null or empty Where drops the clause.
            return QueryData("select " + string.Join(",", Fields.ToArray()) + " from " + TableName
                + (string.IsNullOrEmpty(Where) ? "" : " where " + Where));
        }

        public DataSet QueryData(string SqlCommandText)
        {
            DataSet data = new DataSet();
            DataTable table = dataService.GetDataTable(SqlCommandText);
            // If GetDataTable returns null, the caller gets an empty DataSet instead of null.
            if (table != null) data.Tables.Add(table);
            return data;
        }
    }
}
