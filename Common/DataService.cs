/*
 * Runs SQL through SqlServerHost. Each public query method opens a fresh connection, builds a
 * command with optional parameters and hands one delegate to the shared Execute helper. Any
 * exception, including a failed connect or open, is swallowed and turned into a fallback value:
 * null for tables and scalars, 0 for commands.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SqlServer;

namespace Common
{
    /// <summary>
    /// 数据库访问服务：失败时返回 null 或 0
    /// </summary>
    public class DataService
    {
        private string serverName;
        private string dataBaseName;

        /// <summary>
        /// Only the server and database names are kept; the user and password arguments are neither
        /// stored nor passed on.
        /// </summary>
        public DataService(string server, string database, string user, string password)
        {
            serverName = server;
            dataBaseName = database;
        }

        public IDbConnection GetConnection()
        {
            return SqlServerHost.Connect(serverName, dataBaseName);
        }

        public void DropDataBase()
        {
            SqlServerHost.ReleaseConnections();
        }

        public DataTable GetDataTable(string sql)
        {
            return GetDataTable(sql, null);
        }

        public DataTable GetDataTable(string sql, List<IDataParameter> parameters)
        {
            return Execute(sql, parameters, SqlServerHost.Fill, null);
        }

        public object ExcuteScalar(string sql)
        {
            return ExcuteScalar(sql, null);
        }

        public object ExcuteScalar(string sql, List<IDataParameter> parameters)
        {
            return Execute(sql, parameters, command => SqlServerHost.Scalar(command.ExecuteScalar()), null);
        }

        public int ExcuteCommand(string sql)
        {
            return ExcuteCommand(sql, null);
        }

        public int ExcuteCommand(string sql, List<IDataParameter> parameters)
        {
            return Execute(sql, parameters, command => command.ExecuteNonQuery(), 0);
        }

        /// <summary>
        /// The connection and the command are disposed on every path, including when run throws.
        /// The connection is opened only after the command has been built, and failed is returned
        /// for any exception.
        /// </summary>
        private T Execute<T>(string sql, List<IDataParameter> parameters, Func<IDbCommand, T> run, T failed)
        {
            try
            {
                using (IDbConnection connection = GetConnection())
                using (IDbCommand command = SqlServerHost.CreateCommand(connection, sql, parameters))
                {
                    connection.Open();
                    return run(command);
                }
            }
            catch
            {
                return failed;
            }
        }
    }
}
