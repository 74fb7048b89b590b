/*
 * Provides a dialog for editing, checking and saving the database connection settings. On load it
 * fills the server, user and password boxes from the ConnectionInfo section of the INI file and
 * takes the database name from GlobalConstants. It then runs a connection test and colors a status
 * panel green or red. The test uses the current text box values, so unsaved edits are checked too.
 * Saving writes all four values to the INI file and to GlobalConstants before closing, so other
 * forms building a DataService pick them up without rereading the file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Common;

namespace ePaperDemo
{
    public class Configration : Form
    {
        private IContainer components = null;

        public Configration()
        {
            InitializeComponent();

            tBoxDBase.Text = GlobalConstants.DBaseName;
        }

        private void BtnTestConnection_Click(object sender, EventArgs e)
        {
            BtnTestConnection.Enabled = false;
            // The button is disabled for the duration of the synchronous test and re-enabled
            // before the result is shown.
            bool Opened = TestConnection();
            BtnTestConnection.Enabled = true;

            // The status panel starts in the plain control color and only turns green or red after
            // a test.
            SetConnectionState(Opened);

            MessageBox.Show(Opened ? "测试连接成功。" : "测试连接失败。");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Common.IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "ServerName", tBoxServerName.Text);
            Common.IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "UserName", tBoxUserName.Text);
            Common.IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "Password", tBoxPassword.Text);
            Common.IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "DBName", tBoxDBase.Text);

            // Updating GlobalConstants as well as the INI file lets later DataService instances
            // use the new values without rereading the file.
            GlobalConstants.ServerName = tBoxServerName.Text;
            GlobalConstants.UserName = tBoxUserName.Text;
            GlobalConstants.Password = tBoxPassword.Text;
            GlobalConstants.DBaseName = tBoxDBase.Text;

            this.Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Configration_Load(object sender, EventArgs e)
        {
            // The database name is not read from the INI file here, even though saving writes it
            // there.
            tBoxServerName.Text = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "ServerName", "ServerName");
            tBoxUserName.Text = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "UserName", "UserName");
            tBoxPassword.Text = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "Password", "Password");
            tBoxDBase.Text = GlobalConstants.DBaseName;

            bool Opened = TestConnection();
            
            SetConnectionState(Opened);
        }

        private void SetConnectionState(bool Opened)
        {
            pConnectionState.BackColor = Opened ? Color.Green : Color.Red;
        }

        /// <summary>
        /// The loop body runs at most once: an exception from opening shows its message and returns
        /// false, otherwise the break leaves the loop. True is returned whenever opening did not
        /// throw, and a connection left open by the test is closed again.
        /// </summary>
        public bool TestConnection()
        {
            DataService data;
            IDbConnection DbConnection;
            while (true)
            {
                data = new DataService(tBoxServerName.Text, tBoxDBase.Text, tBoxUserName.Text, tBoxPassword.Text);
                DbConnection = data.GetConnection();
                try
                {
                    // Open is only called on a closed connection, so a connection returned in
                    // another state is not reopened.
                    if (DbConnection.State == ConnectionState.Closed)
                    {
                        DbConnection.Open();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
                break;
            }
                if (DbConnection.State == ConnectionState.Open)
                {
                    DbConnection.Close();
                }
                return true;
            
            
        }

        #region Windows 窗体设计器生成的代码

        private GroupBox groupBox1;
        private Button BtnSave;
        private Label label4;
        private TextBox tBoxDBase;
        private TextBox tBoxPassword;
        private TextBox tBoxUserName;
        private TextBox tBoxServerName;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button BtnTestConnection;
        private Button BtnClose;
        private Panel pConnectionState;

        /// <summary>
        /// Disposes the designer component container when one was created, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Configration));
            this.groupBox1 = new GroupBox();
            this.pConnectionState = new Panel();
            this.BtnTestConnection = new Button();
            this.label4 = new Label();
            this.tBoxDBase = new TextBox();
            this.tBoxPassword = new TextBox();
            this.tBoxUserName = new TextBox();
            this.tBoxServerName = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.BtnSave = new Button();
            this.BtnClose = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pConnectionState);
            this.groupBox1.Controls.Add(this.BtnTestConnection);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tBoxDBase);
            this.groupBox1.Controls.Add(this.tBoxPassword);
            this.groupBox1.Controls.Add(this.tBoxUserName);
            this.groupBox1.Controls.Add(this.tBoxServerName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(15, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(386, 189);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "配置数据库连接";
            // 
            // pConnectionState
            // 
            this.pConnectionState.BackColor = SystemColors.Control;
            this.pConnectionState.Location = new Point(341, 130);
            this.pConnectionState.Name = "pConnectionState";
            this.pConnectionState.Size = new Size(34, 27);
            this.pConnectionState.TabIndex = 9;
            // 
            // BtnTestConnection
            // 
            this.BtnTestConnection.Location = new Point(260, 131);
            this.BtnTestConnection.Name = "BtnTestConnection";
            this.BtnTestConnection.Size = new Size(75, 23);
            this.BtnTestConnection.TabIndex = 8;
            this.BtnTestConnection.Text = "测试连接";
            this.BtnTestConnection.UseVisualStyleBackColor = true;
            this.BtnTestConnection.Click += new EventHandler(this.BtnTestConnection_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(21, 138);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "数据库名称：";
            // 
            // tBoxDBase
            // 
            this.tBoxDBase.Location = new Point(104, 132);
            this.tBoxDBase.Name = "tBoxDBase";
            this.tBoxDBase.Size = new Size(141, 21);
            this.tBoxDBase.TabIndex = 6;
            // 
            // tBoxPassword
            // 
            this.tBoxPassword.Location = new Point(104, 96);
            this.tBoxPassword.Name = "tBoxPassword";
            this.tBoxPassword.PasswordChar = '*';
            this.tBoxPassword.Size = new Size(141, 21);
            this.tBoxPassword.TabIndex = 5;
            // 
            // tBoxUserName
            // 
            this.tBoxUserName.Location = new Point(104, 64);
            this.tBoxUserName.Name = "tBoxUserName";
            this.tBoxUserName.Size = new Size(141, 21);
            this.tBoxUserName.TabIndex = 4;
            // 
            // tBoxServerName
            // 
            this.tBoxServerName.Location = new Point(104, 28);
            this.tBoxServerName.Name = "tBoxServerName";
            this.tBoxServerName.Size = new Size(249, 21);
            this.tBoxServerName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "密码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "用户名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器名称：";
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new Point(205, 205);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new Size(91, 23);
            this.BtnSave.TabIndex = 1;
            this.BtnSave.Text = "保存并关闭";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new Point(311, 205);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(75, 23);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Text = "关闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // Configration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(415, 239);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Configration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "配置数据服务";
            this.Load += new EventHandler(this.Configration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }


}
