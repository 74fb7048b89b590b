/*
 * Dock pane whose constructor fills its ResourceType combo box with resource-type dictionary
 * entries. The static LoadResourceType is also called by the add-resource dialog to fill its type
 * list. The View setter only stores the view.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 记录属性窗格：所选文件在 BIZ_NRM_Resource 中的记录
    /// </summary>
    public partial class DBProperty : DockContent
    {
        private ResourceView view;

        public DBProperty()
        {
            InitializeComponent();
            LoadResourceType(ResourceType);
        }

        public ResourceView View
        {
            set { view = value; }
        }

        /// <summary>
        /// 资源类型：资源属性设置（模块 4）中各类型下的字典项
        /// </summary>
        public static void LoadResourceType(ComboBox comboBox)
        {
            DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select d.COL_NRM_CODE,d.COL_NRM_NAME From BIZ_NRM_DICTIONARY d, BIZ_NRM_DICTIONARY t ");
            // The self-join keeps child entries whose code is a parent code plus exactly six
            // digits, where the parent has bit 4 set in COL_NRM_ModuleIndex. For example, parent
            // "01" matches "01000001" but not "0100000001".
            sbSql.Append("Where t.COL_NRM_ModuleIndex & 4 = 4 and d.COL_NRM_CODE like t.COL_NRM_CODE + '[0-9][0-9][0-9][0-9][0-9][0-9]' ");
            sbSql.Append("Order by d.COL_NRM_ORDERNO");
            DataTable dt = dataService.GetDataTable(sbSql.ToString());
            // A null table leaves the combo box as it was. Items are appended and existing ones
            // are kept.
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                DicItem item = new DicItem();
                item.Code = row["COL_NRM_CODE"].ToString();
                item.Name = row["COL_NRM_NAME"].ToString();
                comboBox.Items.Add(item);
            }
        }
    }
}
