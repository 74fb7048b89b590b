/*
 * Stores PaperScheme objects, used here under the alias PaperFrame, through a DataService built
 * from the shared GlobalConstants connection settings. Both QueryData overloads, Delete and Update
 * throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Common;
using PaperFrame = PaperManagerSystem.PaperScheme;


namespace PaperManagerSystem
{
    public class PaperFrameManager : IDataManager<PaperFrame>, IQuery
    {
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            throw new NotSupportedException();
        }

        public DataSet QueryData(string SqlCommandText)
        {
            throw new NotSupportedException();
        }

        public bool Create(PaperFrame Data)
        {
            Delete(Data);
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("");
            int count = dataService.ExcuteCommand(sqlCmd.ToString());
            // Success means exactly one affected row, so zero or several affected rows both give
            // false.
            return count == 1;
        }

        public PaperFrame Delete(PaperFrame Data)
        {
            throw new NotSupportedException();
        }

        public bool Update(PaperFrame Data)
        {
            throw new NotSupportedException();
        }
    }
}
