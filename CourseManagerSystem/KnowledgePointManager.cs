/*
 * Saves a Course by calling Delete and then running an insert command through a DataService built
 * from the GlobalConstants connection settings, and exposes a static helper that takes a tree
 * node.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;

namespace CourseManagerSystem
{
    public partial class KnowledgePointManager : IDataManager<Course>, IQuery
    {
        #region IDataManager<Course> 成员

        public bool Create(Course Data)
        {
            // Delete runs first, so the insert that follows acts as a replace.
            Delete(Data);
            StringBuilder sbInsert = new StringBuilder();
            sbInsert.Append("");
            int count = dataService.ExcuteCommand(sbInsert.ToString());
            // Success needs exactly one affected row; zero or several counts as failure.
            return (count == 1);
        }

        #endregion


        /// <summary>
        /// Each manager instance holds its own DataService, which Create uses.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName,
            GlobalConstants.UserName, GlobalConstants.Password);

        public static string  GetParentsId(TreeNode Currnode)
        {
            return "";

        }
    }
}
