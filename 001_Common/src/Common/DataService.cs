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
            try
            {
                using (IDbConnection connection = GetConnection())
                using (IDbCommand command = SqlServerHost.CreateCommand(connection, sql, parameters))
                {
                    return SqlServerHost.Fill(command);
                }
            }
            catch
            {
                return null;
            }
        }

        public object ExcuteScalar(string sql)
        {
            return ExcuteScalar(sql, null);
        }

        public object ExcuteScalar(string sql, List<IDataParameter> parameters)
        {
            try
            {
                using (IDbConnection connection = GetConnection())
                using (IDbCommand command = SqlServerHost.CreateCommand(connection, sql, parameters))
                {
                    connection.Open();
                    return SqlServerHost.Scalar(command.ExecuteScalar());
                }
            }
            catch
            {
                return null;
            }
        }

        public int ExcuteCommand(string sql)
        {
            return ExcuteCommand(sql, null);
        }

        public int ExcuteCommand(string sql, List<IDataParameter> parameters)
        {
            try
            {
                using (IDbConnection connection = GetConnection())
                using (IDbCommand command = SqlServerHost.CreateCommand(connection, sql, parameters))
                {
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
            catch
            {
                return 0;
            }
        }
    }
}
