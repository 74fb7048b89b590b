using System.Text;
using Common;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷架构数据管理类
    /// </summary>
    public partial class PaperSchemeManager : IDataManager<PaperScheme>, IQuery
    {
        /// <summary>
        /// 数据服务类
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        #region IDataManager<PaperScheme> 成员

        public bool Create(PaperScheme Data)
        {
            // Any existing scheme is removed first, so Create also acts as a replace.
            Delete(Data);
            StringBuilder Sql = new StringBuilder();
            Sql.Append("");
            int result = dataService.ExcuteCommand(Sql.ToString());

            // Reports success only when exactly one row was affected.
            return result == 1;
        }

        #endregion
    }
}
