using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;

namespace ResourceManageSystem
{
    /// <summary>
    /// 资源属性设置
    /// </summary>
    public partial class Dictoinary : DictionryForm
    {
        public Dictoinary()
        {
            InitializeComponent();
        }

        private void Dictoinary_Load(object sender, EventArgs e)
        {
            LoadDictionaryType("4");
        }

        /// <summary>
        /// A code is in use while a resource's COL_NRM_TYPE starts with it.
        /// </summary>
        public override bool IsReference(string DicCode)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_TYPE", DicCode + "%"));
            object obj = dataService.ExcuteScalar("Select Count(ID) From BIZ_NRM_Resource Where COL_NRM_TYPE like @COL_NRM_TYPE", parameters);
            return Convert.ToString(obj) != "0";
        }
    }
}
