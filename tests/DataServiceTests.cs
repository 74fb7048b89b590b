/*
 * Checks that DataService passes SQL Server results through as they come and turns failures into
 * null or 0 instead of throwing. The test runs on the freshly created test database, found through
 * GlobalConstants' server and database names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using Xunit;

namespace Tests
{
    public class DataServiceTests
    {
        [Fact]
        public void ResultsAreThoseSqlServerGivesAndFailuresAreNullOrZero()
        {
            TestDb.Create();
            DataService data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, "", "");
            Assert.IsType<int>(data.ExcuteScalar("Select Count(*) From BIZ_NRM_USERS"));
            // An aggregate over no rows comes back as DBNull.Value, not null, so null can mean
            // that the query failed.
            Assert.Equal(DBNull.Value, data.ExcuteScalar("Select Max(ID) From BIZ_NRM_USERS Where ID < 0"));
            SqlParameter name = new SqlParameter("@NAME", "李老师");
            List<IDataParameter> parameters = new List<IDataParameter> { name };
            Assert.Equal(1, data.ExcuteCommand("Insert Into BIZ_NRM_USERS (COL_NRM_USERNAME) Values (@NAME)", parameters));
            // Two rows are updated: the inserted 李老师 and one user that the new database already
            // holds.
            Assert.Equal(2, data.ExcuteCommand("Update BIZ_NRM_USERS Set COL_NRM_PASSWORD = 'x'"));
            Assert.Equal("李老师", data.GetDataTable("Select Top 1 COL_NRM_USERNAME From BIZ_NRM_USERS Where COL_NRM_USERNAME like '[李]%' Order By ID Desc").Rows[0][0]);
            Assert.Equal(1, data.GetDataTable("Select * From BIZ_NRM_USERS Where COL_NRM_USERNAME = @NAME", parameters).Rows.Count);
            // A missing table gives null from both queries and 0 from the command; a missing
            // database also gives null.
            Assert.Null(data.GetDataTable("Select * From NO_TABLE"));
            Assert.Null(data.ExcuteScalar("Select * From NO_TABLE"));
            Assert.Equal(0, data.ExcuteCommand("Delete From NO_TABLE"));
            Assert.Null(new DataService(GlobalConstants.ServerName, "missing", "", "").GetDataTable("Select 1"));
        }
    }
}
