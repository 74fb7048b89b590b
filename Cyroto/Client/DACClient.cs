/*
 * Reads query results into a DataSet and writes DataSet rows back by ID. The target is either the
 * local database named by global constants or the remote one whose settings come from the config
 * file section for AppKey. Fill names the table after the query's FROM clause, and Save and Update
 * later reuse that name and need an ID column in the first table. Save tries an UPDATE first and
 * falls back to an INSERT with the same parameter list. It can also skip rows whose version at the
 * destination is not older.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using ClientLoginInfo = Cyroto.Common.ContextCache.ClientLoginInfos.ClientLoginInfo;

namespace Cyroto.Client
{
    /// <summary>
    /// 数据访问：本地数据库，和配置文件中指定的远程服务器数据库。
    /// 返回的 DataSet 中的表以 FROM 后的表名命名；写入时按 ID 更新或插入。
    /// </summary>
    public static class DACClient
    {
        /// <summary>
        /// Each access builds a new DataService; nothing is cached between calls.
        /// </summary>
        internal static DataService Local
        {
            get { return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password); }
        }

        internal static DataService Remote
        {
            // Calls RemoteSetting four times per access, each with an empty-string default.
            get { return new DataService(RemoteSetting("ServerName"), RemoteSetting("DBName"), RemoteSetting("UserName"), RemoteSetting("Password")); }
        }

        internal static string RemoteSetting(string key)
        {
            return IniFile.IniReadValue(GlobalConstants.ConfigFile, ClientLoginInfo.AppKey, key, "");
        }

        public static DataSet GetDataSet(string sql)
        {
            return Fill(Local, sql);
        }

        public static DataSet GetDataSetRemote(string sql)
        {
            return Fill(Remote, sql);
        }

        /// <summary>
        /// 返回 1；有因版本未写入的行时返回其行数的负数；出错返回 -1
        /// </summary>
        public static int UploadRows100Remote(DataSet ds, bool notCareVersion)
        {
            return Save(Remote, ds, notCareVersion);
        }

        public static int UploadRows100(DataSet ds, bool notCareVersion)
        {
            return Save(Local, ds, notCareVersion);
        }

        public static int DownloadRows100(DataSet ds, bool notCareVersion)
        {
            return Save(Local, ds, notCareVersion);
        }

        public static bool HaveBinaryFile(string table, string column, string id)
        {
            // A database null or a value that is not a byte array becomes null through the as-cast
            // and reports false, as does an empty array.
            byte[] data = Value(Local, table, column, id) as byte[];
            return data != null && data.Length > 0;
        }

        public static bool HaveTxtFile(string table, string column, string id)
        {
            string text = Value(Local, table, column, id) as string;
            return !string.IsNullOrEmpty(text);
        }

        public static bool HaveBinaryFileRemote(string table, string column, string id)
        {
            byte[] data = Value(Remote, table, column, id) as byte[];
            return data != null && data.Length > 0;
        }

        public static bool HaveTxtFileRemote(string table, string column, string id)
        {
            string text = Value(Remote, table, column, id) as string;
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// 把本地表中修改过的行按 ID 写回
        /// </summary>
        public static int Update(DataSet ds)
        {
            DataTable table = ds.Tables[0];
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                // Only edited rows are sent; added and deleted rows are not written here.
                if (row.RowState != DataRowState.Modified)
                    continue;
                List<IDataParameter> parameters = new List<IDataParameter>();
                count += Local.ExcuteCommand(UpdateSql(table, row, parameters), parameters);
            }
            // Marks every row unchanged so a second call does not resend them; the result is the
            // sum of rows the database reported as affected.
            table.AcceptChanges();
            return count;
        }

        private static DataSet Fill(DataService db, string sql)
        {
            DataTable table = db.GetDataTable(sql);
            if (table == null)
                return null;
            // e.g. "SELECT * FROM Orders WHERE ..." names the table Orders; with joins only the
            // first name after FROM counts, and with no match the name is empty.
            table.TableName = Regex.Match(sql, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        private static object Value(DataService db, string table, string column, string id)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@ID", id));
            return db.ExcuteScalar("SELECT " + column + " FROM " + table + " WHERE ID = @ID", parameters);
        }

        private static string UpdateSql(DataTable table, DataRow row, List<IDataParameter> parameters)
        {
            StringBuilder sql = new StringBuilder("UPDATE " + table.TableName + " SET ");
            foreach (DataColumn column in table.Columns)
            {
                // Every column gets a parameter @P plus its ordinal, ID included, because Save
                // reuses the same list for its INSERT. Only non-ID columns, compared
                // case-insensitively, go into SET.
                parameters.Add(new SqlParameter("@P" + column.Ordinal, row[column]));
                if (column.ColumnName.ToUpper() != "ID")
                    sql.Append(column.ColumnName + " = @P" + column.Ordinal + ",");
            }
            parameters.Add(new SqlParameter("@ID", row["ID"]));
            // e.g. columns ID, Name, SCAP (ordinals 0–2) give "UPDATE T SET Name = @P1,SCAP = @P2
            // WHERE ID = @ID", with @P0, @P1, @P2 and @ID in the list.
            return sql.ToString().TrimEnd(',') + " WHERE ID = @ID";
        }

        /// <summary>
        /// 按 ID 更新或插入各行；要考虑版本时，跳过目标中版本(SCAP)不低于它的行
        /// </summary>
        private static int Save(DataService db, DataSet ds, bool notCareVersion)
        {
            if (ds == null)
                return -1;
            DataTable table = ds.Tables[0];
            int skipped = 0;
            foreach (DataRow row in table.Rows)
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                if (!notCareVersion)
                {
                    parameters.Add(new SqlParameter("@ID", row["ID"]));
                    // Reads the version held at the destination for the same ID; with no such row,
                    // held is null and the row is written.
                    object held = db.ExcuteScalar("SELECT SCAP FROM " + table.TableName + " WHERE ID = @ID", parameters);
                    double heldVersion, version;
                    // Skips only when both versions parse as numbers and the destination's is not
                    // lower: destination 3 against incoming 2 or 3 skips, destination 2 against
                    // incoming 3 writes.
                    if (held != null && double.TryParse(held.ToString(), out heldVersion)
                        && double.TryParse(row["SCAP"].ToString(), out version) && heldVersion >= version)
                    {
                        skipped++;
                        continue;
                    }
                    // The version query's @ID must go, since UpdateSql adds its own @ID and the
                    // name would otherwise appear twice.
                    parameters.Clear();
                }
                // An UPDATE that touches a row means the ID already exists; otherwise the same
                // parameters feed an INSERT of every column.
                if (db.ExcuteCommand(UpdateSql(table, row, parameters), parameters) > 0)
                    continue;
                StringBuilder names = new StringBuilder(), values = new StringBuilder();
                foreach (DataColumn column in table.Columns)
                {
                    names.Append(column.ColumnName + ",");
                    values.Append("@P" + column.Ordinal + ",");
                }
                // A failed insert stops at once with -1; rows handled before it stay written.
                if (db.ExcuteCommand("INSERT INTO " + table.TableName + " (" + names.ToString().TrimEnd(',') + ") VALUES (" + values.ToString().TrimEnd(',') + ")", parameters) == 0)
                    return -1;
            }
            // e.g. 10 rows with 3 skipped for version return -3; no skips return 1, even for an
            // empty table.
            return skipped > 0 ? -skipped : 1;
        }
    }
}
