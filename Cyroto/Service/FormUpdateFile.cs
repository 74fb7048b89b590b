/*
 * Shows the given text in the rich text box; the button is both accept and cancel button, so a
 * ShowDialog caller always gets Cancel.
 */
using System;
using System.Windows.Forms;

namespace Cyroto.Service
{
    public partial class FormUpdateFile : Form
    {
        /// <summary>
        /// 构造
        /// </summary>
        public FormUpdateFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="string_File">文件</param>
        public FormUpdateFile(string string_File)
            :
            this()
        {
            this.string_File = string_File;
            // Safe to touch the box because the this() chain has already run InitializeComponent.
            richTextBox_File.Text = string_File;
        }
        /// <summary>
        /// 文件
        /// </summary>
        string string_File = string.Empty;

        /// <summary>
        /// 退出
        /// </summary>
        private void button_EscEnter_Click(object sender, EventArgs e)
        {
            // Only ends the dialog; nothing is returned.
            this.Close();
        }


        private void FormUpdateFile_Load(object sender, EventArgs e)
        {

        }
    }
}
