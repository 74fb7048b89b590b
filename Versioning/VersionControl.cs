/*
 * Counts the rows of a named table through one shared DataService and reports whether there are at
 * most 30. A second helper disables every control it is given. The service is built once from the
 * GlobalConstants connection settings and reused by every count.
 */
using System;

using Common;
using System.Windows.Forms;

namespace Versioning
{
    public class VersionControl
    {
        static DataService service = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        /// <summary>
        /// 检测销售
        /// </summary>
        /// <param name="table_name"></param>
        public static bool CheckAccount(string table_name)
        {
            // The table name is joined straight into the SQL text, so only letters, digits, '_',
            // '.', '[' and ']' are allowed; a null name is treated as empty.
            foreach (char ch in table_name ?? string.Empty)
            {
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']'))
                {
                    throw new ArgumentException("Invalid table name.", "table_name");
                }
            }
            bool result = false;
            string sql = "Select Count(ID) From "+ table_name;
            int recordCount = Convert.ToInt32( service.ExcuteScalar(sql));
            // A count of 30 returns true, while 31 returns false.
            if (recordCount <= 30)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 取消某控件的可用性
        /// </summary>
        /// <param name="controls"></param>
        public static void UnUse(Control[] controls)
        {
            foreach (Control control in controls)
            {
                control.Enabled = false;                
            }
        }


    }
}
