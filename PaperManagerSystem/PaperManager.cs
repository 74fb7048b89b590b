/*
 * Inserts a paper as one row of BIZ_NRM_PAPER through a DataService built from the GlobalConstants
 * connection settings, with Delete run on the same paper before the insert.
 */
using System.Text;
using Common;
using Paper = PaperManagerSystem.SavePaper;

namespace PaperManagerSystem
{
    public partial class PaperManager:IDataManager<Paper>,IQuery
    {
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        #region IDataManager<Paper> 成员

        public bool Create(Paper Data)
        {
            Delete(Data);
            StringBuilder ExcuteCommandSB = new StringBuilder();
            ExcuteCommandSB.Append("insert into BIZ_NRM_PAPER (COL_NRM_PAPERNAME,COL_NRM_PAPERFOUNDER,COL_NRM_PAPERCREATETIME,COL_NRM_PAPERFILENAME,COL_NRM_PAPERINFO,COL_NRM_PAPERBAR,COL_NRM_TEXTCONTENT)");
            ExcuteCommandSB.Append(" values (@papername,@paperFounder,@paperCreatetime,@paperfilename,@file,@PaperBar,@papercontent)");
            int ExcuteRowCount = dataService.ExcuteCommand(ExcuteCommandSB.ToString(), PaperParameters(Data));
            // Success means exactly one row was written; zero rows or several rows both give
            // false.
            return ExcuteRowCount == 1;
        }

        #endregion
    }
}
