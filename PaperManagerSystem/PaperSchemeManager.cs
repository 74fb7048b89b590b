/*
 * Stores a paper scheme as one row of BIZ_NRM_PAPERSCHEME. It first calls Delete with the same
 * scheme, then runs a parameterised insert of its nine columns through the class's DataService.
 */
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

        /// <summary>
        /// Returns true only when the insert command's result is exactly 1; any other count gives
        /// false.
        /// </summary>
        public bool Create(PaperScheme Data)
        {
            // Delete runs before the insert, and its return value is ignored, so the insert is
            // attempted whatever Delete reports.
            Delete(Data);
            StringBuilder Sql = new StringBuilder();
            Sql.Append("insert into BIZ_NRM_PAPERSCHEME (COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,COL_NRM_TESTTIME,COL_NRM_CREATETIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE)");
            Sql.Append(" values (@COL_NRM_PAPERNAME,@COL_NRM_ONENAME,@COL_NRM_TWONAME,@COL_NRM_PRIMARYTITLE,@COL_NRM_SECONDARYTITLE,@COL_NRM_TESTTIME,@COL_NRM_CREATETIME,@COL_NRM_SCORE,@COL_NRM_TEMPLATETYPE)");
            // SchemeParameters(Data) supplies the values bound to the nine @ placeholders named in
            // the statement.
            int result = dataService.ExcuteCommand(Sql.ToString(), SchemeParameters(Data));

            return result == 1;
        }

        #endregion
    }
}
