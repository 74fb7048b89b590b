/*
 * Drives the login dialog of the ePaperDemo program through its real controls against the test
 * database, one scenario per test. xUnit makes a new instance of the class for each test, so the
 * constructor's TestDb.Create runs before every test. Steps that must happen inside a modal window
 * are assigned to Ui.OnModal before the call that opens it, and the checks that depend on them run
 * after that call returns. Controls and private handlers are reached by their field and method
 * names, so renaming them in the dialog breaks these tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common;
using ePaperDemo;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            // Each test starts from the database this creates, not from one changed by an earlier
            // test.
            TestDb.Create();
        }

        [Fact]
        public void LoginAcceptsTheRightPasswordOnly()
        {
            Ui.Run(() =>
            {
                LoginDialog dialog = new LoginDialog();
                bool stayed = false;
                // stayed records whether the dialog was still visible after the wrong password,
                // since a failed login has to leave it open for the second try below.
                Ui.OnModal = form =>
                {
                    // The user list is expected to show admin before any input.
                    Assert.Equal("admin", Ui.Field<ComboBox>(form, "cBoxUserList").Text);
                    Ui.Field<TextBox>(form, "tBoxPassword").Text = "wrong";
                    Ui.Click(form, "BtnOK");
                    Ui.Pump();
                    Label info = Ui.Field<Label>(form, "InfoPanel");
                    Assert.Equal(Color.Red, info.ForeColor);
                    Assert.Equal("验证用户失败，请重新输入！", info.Text);
                    stayed = form.Visible;
                    Ui.Field<TextBox>(form, "tBoxPassword").Text = "admin";
                    Ui.Click(form, "BtnOK");
                };
                // ShowDialog returns OK only after the second, correct password, and LoginUser
                // then holds the chosen user.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.True(stayed);
                Assert.Equal("admin", GlobalConstants.LoginUser);
            });
        }

        [Fact]
        public void ChangePasswordChecksTheOldOneAndRefusesAnEmptyNewOne()
        {
            Ui.Run(() =>
            {
                LoginDialog dialog = new LoginDialog();
                dialog.Show();
                Ui.Pump();
                // textBox1 and textBox2 are the old and new password boxes, and button1 submits
                // them.
                TextBox oldPassword = Ui.Field<TextBox>(dialog, "textBox1"), newPassword = Ui.Field<TextBox>(dialog, "textBox2");
                // The stored value is read before any attempt, so the two refused attempts can be
                // shown to leave it unchanged.
                object seeded = TestDb.Scalar("Select COL_NRM_PASSWORD From BIZ_NRM_USERS");
                oldPassword.Text = "bad";
                newPassword.Text = "new";
                Ui.Click(dialog, "button1");
                oldPassword.Text = "admin";
                newPassword.Text = "";
                Ui.Click(dialog, "button1");
                Assert.Equal(seeded, TestDb.Scalar("Select COL_NRM_PASSWORD From BIZ_NRM_USERS"));
                newPassword.Text = "new";
                Ui.Click(dialog, "button1");
                // Even after a successful change the column does not hold the plain text, so the
                // new password is checked through ValidateUser instead.
                Assert.NotEqual("new", TestDb.Scalar("Select COL_NRM_PASSWORD From BIZ_NRM_USERS"));
                // Each of the three attempts yields exactly one message, in order: wrong old
                // password, missing new password, success.
                Assert.Equal(new[] { "原口令输入错误！", "请输入新的口令！", "修改成功！" }, Ui.Messages.ToArray());
                Assert.True(dialog.ValidateUser("new"));
                Assert.False(dialog.ValidateUser("admin"));
            });
        }

        [Fact]
        public void ConfigurationTestsTheConnectionAndSavesTheIni()
        {
            Ui.Run(() =>
            {
                LoginDialog dialog = new LoginDialog();
                dialog.Show();
                Ui.Pump();
                Button configure = Ui.Field<Button>(dialog, "BtnConfiguration");
                Assert.False(configure.Visible);
                // The key handler is private, so it is called by reflection with a null sender and
                // Ctrl+C; that key combination is what makes the configuration button visible.
                dialog.GetType().GetMethod("tBoxPassword_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dialog, new object[] { null, new KeyEventArgs(Keys.C | Keys.Control) });
                Assert.True(configure.Visible);
                // Color.Empty stays in place if the modal steps never run, which then fails the
                // Green and Red checks below.
                Color loaded = Color.Empty, failed = Color.Empty;
                Ui.OnModal = form =>
                {
                    TextBox server = Ui.Field<TextBox>(form, "tBoxServerName");
                    Panel state = Ui.Field<Panel>(form, "pConnectionState");
                    Assert.Equal(TestDb.Folder, server.Text);
                    Assert.Equal("test", Ui.Field<TextBox>(form, "tBoxDBase").Text);
                    loaded = state.BackColor;
                    // A folder that does not exist makes the connection test fail; the folder is
                    // restored so the second test succeeds before the settings are saved.
                    server.Text = Path.Combine(TestDb.Folder, "missing");
                    Ui.Click(form, "BtnTestConnection");
                    failed = state.BackColor;
                    server.Text = TestDb.Folder;
                    Ui.Click(form, "BtnTestConnection");
                    Ui.Field<TextBox>(form, "tBoxDBase").Text = "test";
                    Ui.Field<TextBox>(form, "tBoxUserName").Text = "teacher";
                    Ui.Click(form, "BtnSave");
                };
                configure.PerformClick();
                Assert.Equal(Color.Green, loaded);
                Assert.Equal(Color.Red, failed);
                // The first message is the database library's error for the missing folder, then
                // the form's failure and success messages.
                Assert.Equal(new[] { "Unable to open the database file", "测试连接失败。", "测试连接成功。" }, Ui.Messages.ToArray());
                Assert.Equal("teacher", IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "UserName", ""));
                Assert.Equal("test", IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "DBName", ""));
                Assert.Equal("teacher", GlobalConstants.UserName);
                // The database named test is expected as test.db inside the server folder.
                Assert.True(File.Exists(Path.Combine(TestDb.Folder, "test.db")));
            });
        }

        [Fact]
        public void MainShowsTheLoginWindowThenTheMainWindow()
        {
            // The connection settings are written to ePaperDemo.ini beside the running program
            // before the entry point runs.
            string ini = Path.Combine(Application.StartupPath, "ePaperDemo.ini");
            IniFile.IniWriteValue(ini, "ConnectionInfo", "ServerName", TestDb.Folder);
            IniFile.IniWriteValue(ini, "ConnectionInfo", "DBName", "test");
            Form main = null;
            Ui.Run(() =>
            {
                Ui.OnModal = login =>
                {
                    Assert.IsType<LoginDialog>(login);
                    Ui.Field<TextBox>(login, "tBoxPassword").Text = "admin";
                    Ui.Click(login, "BtnOK");
                    // The main window appears only after the login closes, so a timer checks every
                    // 200 ms for an open form named MainForm and closes it, letting the entry
                    // point's call return.
                    System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 200 };
                    close.Tick += delegate { main = Application.OpenForms["MainForm"]; if (main != null) { close.Stop(); main.Close(); } };
                    close.Start();
                };
                // The entry point is static and is invoked with no target and no arguments.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            });
            Assert.True(main is MainForm && main.IsMdiContainer);
            Assert.Equal("admin", GlobalConstants.LoginUser);
        }
    }
}
