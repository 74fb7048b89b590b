using System;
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
            return IsTypeUsedIn("BIZ_NRM_Resource", DicCode);
        }
    }
}
