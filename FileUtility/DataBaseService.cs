using System.IO;
using Mono.Data.Sqlite;

namespace FileUtility
{
    /// <summary>Runs SQL on the SQLite file that connectionString names. A missing file is created with the
    /// tables of FileStore.sql, which ships beside the program (as FileCenter, it looks in its assembly's folder).</summary>
    public static class DataBaseService
    {
        public static string connectionString;

        public static int ExecuteSql(string sql)
        {
            bool missing = !File.Exists(new SqliteConnectionStringBuilder(connectionString).DataSource);
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                if (missing)
                {
                    string schema = Path.Combine(Path.GetDirectoryName(typeof(DataBaseService).Assembly.Location), "FileStore.sql");
                    using (SqliteCommand create = new SqliteCommand(File.ReadAllText(schema), connection)) create.ExecuteNonQuery();
                }
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }
    }
}
