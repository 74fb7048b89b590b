/*
 * Dialog that lists layout names from the *.config files in ResourceDockingConfig under the
 * startup folder. It saves SaveDockPanel's layout as XML under the chosen name. SaveDockPanel must
 * be set before OK is pressed. ViewPatternType preloads the name box and receives the saved name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 视图布局：把资源窗口当前的窗格布局保存在一个名称下，资源窗口随后按它重新打开
    /// </summary>
    public partial class PersonalViewPattern : Form
    {
        public static DockPanel SaveDockPanel;
        public static string ViewPatternType;

        private string folder = Path.Combine(Application.StartupPath, "ResourceDockingConfig");

        public PersonalViewPattern()
        {
            InitializeComponent();
            // A missing folder simply leaves the list empty.
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.config"))
                {
                    cbxPattern.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            cbxPattern.Text = ViewPatternType;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name keeps the dialog open.
            if (cbxPattern.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入布局名称！", "视图布局");
                return;
            }
            // The name is trimmed before it becomes the file name, so " a " saves as "a.config".
            ViewPatternType = cbxPattern.Text.Trim();
            SaveDockPanel.SaveAsXml(Path.Combine(folder, ViewPatternType + ".config"));
            this.DialogResult = DialogResult.OK;
        }
    }
}
