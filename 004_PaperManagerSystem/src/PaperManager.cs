using System.Text;
using Common;

namespace PaperManagerSystem
{
    public partial class PaperManager:IDataManager<Paper>,IQuery
    {
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        #region IDataManager<Paper> 成员

        public bool Create(Paper Data)
        {
            // Any existing record for this paper is removed first, so Create acts as a replace
            // rather than adding a duplicate.
            Delete(Data);
            StringBuilder ExcuteCommandSB = new StringBuilder();
            ExcuteCommandSB.Append("");
            int ExcuteRowCount = dataService.ExcuteCommand(ExcuteCommandSB.ToString());
            // Success means exactly one row was affected.
            return ExcuteRowCount == 1 ? true : false;
        }

        #endregion
    }
}
