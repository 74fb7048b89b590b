/*
 * Test support that runs every test body in order on one background STA thread. Message boxes are
 * closed automatically and their texts recorded, and fields are read by reflection. A WinForms
 * timer on that thread closes dialogs, but it only ticks while the running action pumps messages,
 * for example through Pump or a modal loop. Run resets the shared Messages, OnModal and Answer
 * before each body and disposes leftover forms after it. TestDb builds a throwaway SQLite database
 * from the schema script and points GlobalConstants and the ini file at it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on one UI thread. Message boxes are closed as they appear and their texts kept;
    /// other modal windows go to OnModal.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Actions queued here run one at a time, in order, on the UI thread.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();
        public static Action<Form> OnModal;
        /// <summary>The button message boxes are answered with; None just closes them.</summary>
        public static DialogResult Answer;

        static Ui()
        {
            // The thread loops over the queue for the whole process. As a background thread it
            // does not keep the test host alive.
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                // The timer is created on the UI thread, so ticks run there and can touch the
                // forms directly.
                timer.Tick += delegate { CloseModals(); };
                timer.Start();
                foreach (Action action in queue.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        static void CloseModals()
        {
            // Copies OpenForms first, because closing a form changes the collection during the
            // loop.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add((string)text.GetValue(form));
                    // Setting DialogResult on a modal form closes it with that result.
                    if (Answer != DialogResult.None) form.DialogResult = Answer;
                    else form.Close();
                }
                else if (form.Modal && OnModal != null)
                {
                    Action<Form> handler = OnModal;
                    // OnModal is cleared before it runs, so it handles one dialog only.
                    // BeginInvoke runs it after the tick returns, inside the dialog's own modal
                    // loop.
                    OnModal = null;
                    form.BeginInvoke(handler, form);
                }
            }
        }

        /// <summary>
        /// Lets the non-generic FormCollection be copied into a List&lt;Form&gt;.
        /// </summary>
        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    Messages.Clear();
                    OnModal = null;
                    Answer = DialogResult.None;
                    // The exception is stored, not thrown, so the forms below are always disposed
                    // and the waiting caller is released.
                    try { action(); } catch (Exception e) { error = e; }
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast())) form.Dispose();
                    done.Set();
                });
                // A body that hangs fails after 60 seconds instead of blocking the run.
                if (!done.WaitOne(TimeSpan.FromSeconds(60))) throw new TimeoutException("UI thread did not finish");
            }
            // Rethrows on the calling thread with the original as inner exception, so xUnit
            // reports it.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Lets the form handle pending messages.</summary>
        public static void Pump()
        {
            // Five rounds of DoEvents with 10 ms sleeps, so each call lasts at least about 50 ms.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types, because GetField with Instance does not return private
            // fields declared in a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }
    }

    /// <summary>A temporary database made from db/schema.sql; the GlobalConstants point at it.</summary>
    public static class TestDb
    {
        public static string Folder;

        public static void Create()
        {
            Folder = Path.Combine(Path.GetTempPath(), "ePaperTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Finds the schema four levels above the test binaries' folder.
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "db", "schema.sql");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Folder, "test.db")))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(schema), connection)) command.ExecuteNonQuery();
            }
            // ServerName holds the folder and DBaseName the file name used by the app's
            // connection. Credentials are set, but the SQLite file itself needs none.
            GlobalConstants.ServerName = Folder;
            GlobalConstants.DBaseName = "test";
            GlobalConstants.UserName = "sa";
            GlobalConstants.Password = "sa";
            GlobalConstants.ConfigFile = Path.Combine(Folder, "ePaperDemo.ini");
            // Writes the same location to the ini file for code that reads connection settings
            // from there.
            IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "ServerName", Folder);
            IniFile.IniWriteValue(GlobalConstants.ConfigFile, "ConnectionInfo", "DBName", "test");
        }

        public static object Scalar(string sql)
        {
            // Opens a new DataService for each query, with empty user and password.
            return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, "", "").ExcuteScalar(sql);
        }
    }
}
