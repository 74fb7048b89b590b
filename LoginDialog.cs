/*
 * Shows the login dialog: it lists users from BIZ_NRM_USERS and checks the typed password against
 * the salted PBKDF2 hash stored for the selected user. The dialog stays open on failure and
 * returns OK on success. Construction first repairs the watched-folder path in the INI file and
 * restarts the WindowsFileWatcherService Windows service, ignoring any error from it. A
 * change-password panel below the normal client area is revealed by growing the form by 92 pixels.
 * It verifies the old password before storing a new hash with a fresh salt. Pressing Ctrl+C in the
 * password box toggles a hidden button that opens the Configration dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

using Common;

namespace ePaperDemo
{
    public class LoginDialog : Form
    {
        private delegate void SetLoginDialogDelegate(LoginDialog This);
        private IContainer components = null;
        /// <summary>
        /// True while the form is grown by 92 pixels to show the change-password panel; every
        /// height change flips it, keeping size and flag in step.
        /// </summary>
        private Boolean IsChangePasswordShown=false;      

        public LoginDialog()
        {
            InitializeComponent();
            InfoPanel.Text = "";
            ReStartService();
        }

        private void BtnConfiguration_Click(object sender, EventArgs e)
        {
            Configration frm = new Configration();
            frm.ShowDialog(this);
        }

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            // Only server, user and password are read here; DBaseName keeps whatever value
            // GlobalConstants already holds.
            GlobalConstants.ServerName = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "ServerName", "ServerName");
            GlobalConstants.UserName = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "UserName", "UserName");
            GlobalConstants.Password = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "Password", "Password");

            try
            {
                DataService data = new DataService(
                    GlobalConstants.ServerName,
                    GlobalConstants.DBaseName,
                    GlobalConstants.UserName,
                    GlobalConstants.Password
                );

                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

                strBuilder.Append("Select ID,COL_NRM_USERNAME From BIZ_NRM_USERS");

                DataTable dataTable = null;
                dataTable = data.GetDataTable(strBuilder.ToString());
                if (dataTable != null)
                {
                    // The combo shows user names but its SelectedValue is the ID column, which
                    // ValidateUser and the password update key on.
                    cBoxUserList.DataSource = dataTable;
                    cBoxUserList.DisplayMember = "COL_NRM_USERNAME";
                    cBoxUserList.ValueMember = "ID";
                }
            }
            catch
            {
                MessageBox.Show("读取用户列表失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 联机验证用户
        /// </summary>
        public bool ValidateUser(string value)
        {
            DataService data = new DataService(
                GlobalConstants.ServerName,
                GlobalConstants.DBaseName,
                GlobalConstants.UserName,
                GlobalConstants.Password
            );

            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

            strBuilder.Append("Select COL_NRM_PASSWORD From BIZ_NRM_USERS Where ");
            strBuilder.Append("ID='");
            // Single quotes in the ID are doubled so the value stays inside the quoted SQL
            // literal.
            strBuilder.Append(Convert.ToString(cBoxUserList.SelectedValue).Replace("'", "''"));
            strBuilder.Append("'");

            DataTable dataTable = null;
            dataTable = data.GetDataTable(strBuilder.ToString());

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                DataRow dataRow = dataTable.Rows[0];

                string stored = dataRow["COL_NRM_PASSWORD"].ToString();
                // The stored value has the form salt:hash, and the part before the first colon is
                // decoded as the salt. Rehashing the input with that salt yields a string with the
                // same salt prefix, so equality holds only when the derived hashes match. A salt
                // part that is not valid Base64 makes FromBase64String throw.
                if (HashPassword(value, Convert.FromBase64String(stored.Split(':')[0])) == stored) return true; else return false;
            }
            else
                return false;

        }

        /// <summary>
        /// 口令的加盐散列（PBKDF2）：COL_NRM_PASSWORD 存 "Base64 盐:Base64 散列值"
        /// </summary>
        private static string HashPassword(string password, byte[] salt)
        {
            // PBKDF2 with SHA-256 runs 10000 iterations and returns 32 bytes. With the 16-byte
            // salt used by the password change, the result is 24 Base64 characters, a colon and 44
            // characters, 69 in all. Base64 never contains a colon, so the split in ValidateUser
            // is unambiguous.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        public void ShowMessage(string Text, Color ForeColor)
        {
            InfoPanel.ForeColor = ForeColor;
            InfoPanel.Text = Text;
        }

        #region 窗体事件处理

        private void BtnOK_Click(object sender, EventArgs e)
        {
            SetLoginDialogDelegate ld = new SetLoginDialogDelegate(showLogin);
            this.Invoke(ld, new object[] { this });

            if (!ValidateUser(tBoxPassword.Text))
            {
                ShowMessage("验证用户失败，请重新输入！", Color.Red);
                // Setting DialogResult to None keeps the modal dialog open for another attempt,
                // while OK closes it.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
                // The logged-in user is recorded by display name, not by ID.
                GlobalConstants.LoginUser = cBoxUserList.Text;
            }
        }

        private void showLogin(LoginDialog obthis)
        {
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cBoxUserList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selected user clears the password box so a password typed for one user
            // is not checked against another.
            tBoxPassword.Text = "";
        }
        #endregion

        private void ReStartService()
        {
            string watchPath = Common.IniFile.IniReadValue(GlobalConstants.ConfigFile, "资源管理", "Path", "null");

            // When the configured path is not an existing directory, the startup folder is written
            // to the INI file in its place.
            if (!Directory.Exists(watchPath))
            {
                IniFile.IniWriteValue(GlobalConstants.ConfigFile, "资源管理", "Path", Application.StartupPath);
            }

            //文件监控服务启动
            try
            {
                ServiceController scWFW = new ServiceController();
                scWFW.ServiceName = "WindowsFileWatcherService";
                scWFW.Refresh();
                if (scWFW.Status == ServiceControllerStatus.Running)
                {
                    scWFW.Stop();
                    // WaitForStatus gives up after 10 seconds by throwing, and the empty catch
                    // then skips the restart. Any other exception, such as a missing service, is
                    // ignored in the same way.
                    scWFW.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
                }

                // After a stop the status reads Stopped, so the service is started after a two
                // second pause; a service already starting is left alone.
                if (scWFW.Status != ServiceControllerStatus.Running && scWFW.Status != ServiceControllerStatus.StartPending)
                {
                    Thread.Sleep(2000);
                    scWFW.Start();
                }
            }
            catch
            { }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (!IsChangePasswordShown)
            {
                // The client height is 242 and the change-password group spans 249 to 328. Adding
                // 92 gives 334, which brings the group into view; subtracting hides it again.
                this.Height = this.Height + 92;
                IsChangePasswordShown = !IsChangePasswordShown;
            }
            else
            {
                this.Height = this.Height - 92;
                IsChangePasswordShown = !IsChangePasswordShown;
            }            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            //修改密码
            if (!ValidateUser(textBox1.Text))
            {
                MessageBox.Show("原口令输入错误！");
            }
            else
            {
                if (textBox2.Text == "")
                {
                    MessageBox.Show("请输入新的口令！");
                }
                else
                {
                    DataService data = new DataService(
                  GlobalConstants.ServerName,
                  GlobalConstants.DBaseName,
                  GlobalConstants.UserName,
                  GlobalConstants.Password
              );

                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

                    strBuilder.Append("Update BIZ_NRM_USERS set COL_NRM_PASSWORD = @COL_NRM_PASSWORD where ID = @ID");

                    // A new random 16-byte salt is made on every change, so the same password
                    // gives a different stored value each time.
                    byte[] salt = new byte[16];
                    using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(salt);

                    List<IDataParameter> parameterList = new List<IDataParameter>();
                    parameterList.Add(new SqlParameter("@COL_NRM_PASSWORD", HashPassword(textBox2.Text, salt)));
                    parameterList.Add(new SqlParameter("@ID", cBoxUserList.SelectedValue));

                    int rowEffect = data.ExcuteCommand(strBuilder.ToString(), parameterList);

                    // Success is only reported, and the panel only collapsed, when exactly one row
                    // was updated; any other count shows no message. The save button lies inside
                    // the panel, so the panel is shown whenever this runs.
                    if (rowEffect == 1)
                    {
                        MessageBox.Show("修改成功！");
                        this.Height = this.Height - 92;
                        IsChangePasswordShown = !IsChangePasswordShown;
                    }
                }
            }
        }

        private void tBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                // The configuration button starts hidden, and this shortcut is the only code that
                // shows it.
                BtnConfiguration.Visible = !BtnConfiguration.Visible;
            }
        }

        #region Windows 窗体设计器生成的代码

        private GroupBox groupBox1;
        private TextBox tBoxPassword;
        private ComboBox cBoxUserList;
        private Label label2;
        private Label label1;
        private Button BtnOK;
        private Button BtnExit;
        private PictureBox pictureBox1;
        private Button BtnConfiguration;
        private Label InfoPanel;
        private GroupBox groupBox3;
        private Label label3;
        private Button button1;
        private TextBox textBox2;
        private Button button2;
        private GroupBox groupBox2;
        private TextBox textBox1;
        private Label label4;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginDialog));
            this.groupBox1 = new GroupBox();
            this.InfoPanel = new Label();
            this.tBoxPassword = new TextBox();
            this.cBoxUserList = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.BtnOK = new Button();
            this.BtnExit = new Button();
            this.BtnConfiguration = new Button();
            this.groupBox3 = new GroupBox();
            this.textBox1 = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.button1 = new Button();
            this.textBox2 = new TextBox();
            this.button2 = new Button();
            this.groupBox2 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.InfoPanel);
            this.groupBox1.Controls.Add(this.tBoxPassword);
            this.groupBox1.Controls.Add(this.cBoxUserList);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(8, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(374, 119);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // InfoPanel
            // 
            this.InfoPanel.AutoSize = true;
            this.InfoPanel.Location = new Point(107, 93);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new Size(53, 12);
            this.InfoPanel.TabIndex = 5;
            this.InfoPanel.Text = "信息面板";
            // 
            // tBoxPassword
            // 
            this.tBoxPassword.Location = new Point(106, 59);
            this.tBoxPassword.Name = "tBoxPassword";
            this.tBoxPassword.PasswordChar = '*';
            this.tBoxPassword.Size = new Size(191, 21);
            this.tBoxPassword.TabIndex = 3;
            this.tBoxPassword.KeyDown += new KeyEventHandler(this.tBoxPassword_KeyDown);
            // 
            // cBoxUserList
            // 
            this.cBoxUserList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxUserList.FormattingEnabled = true;
            this.cBoxUserList.Location = new Point(106, 24);
            this.cBoxUserList.Name = "cBoxUserList";
            this.cBoxUserList.Size = new Size(191, 20);
            this.cBoxUserList.TabIndex = 4;
            this.cBoxUserList.SelectedIndexChanged += new EventHandler(this.cBoxUserList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(45, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "口令：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(45, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户名：";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new Point(228, 209);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(75, 23);
            this.BtnOK.TabIndex = 7;
            this.BtnOK.Text = "登录";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new Point(306, 209);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new Size(75, 23);
            this.BtnExit.TabIndex = 8;
            this.BtnExit.Text = "退出";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // BtnConfiguration
            // 
            this.BtnConfiguration.Location = new Point(97, 209);
            this.BtnConfiguration.Name = "BtnConfiguration";
            this.BtnConfiguration.Size = new Size(75, 23);
            this.BtnConfiguration.TabIndex = 9;
            this.BtnConfiguration.Text = "配置";
            this.BtnConfiguration.UseVisualStyleBackColor = true;
            this.BtnConfiguration.Visible = false;
            this.BtnConfiguration.Click += new EventHandler(this.BtnConfiguration_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Location = new Point(5, 249);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(378, 79);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(100, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new Size(187, 21);
            this.textBox1.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(42, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "原口令：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "修改口令：";
            // 
            // button1
            // 
            this.button1.Location = new Point(294, 46);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(99, 47);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new Size(187, 21);
            this.textBox2.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Location = new Point(19, 209);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 15;
            this.button2.Text = "修改口令";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new Point(12, 238);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(370, 5);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Image = global::ePaperDemo.Properties.Resources.LorleRelLogo;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(387, 72);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // LoginDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(387, 242);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.BtnConfiguration);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new EventHandler(this.LoginDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
