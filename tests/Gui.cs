using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, as the program does. Each modal
    /// window (a message box, About) is answered with <see cref="Answer"/> and its text kept in <see cref="Dialogs"/>.
    /// </summary>
    internal static class Gui
    {
        /// <summary>
        /// These constants are also the server name under which the tests save and look up
        /// settings.
        /// </summary>
        internal const string Server = "localhost", Login = "cuadmin", Password = "ConnectionAdmin1";
        internal static readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Every caught modal window gets this answer; No keeps the end-of-export question from
        /// opening the CSV.
        /// </summary>
        internal static DialogResult Answer = DialogResult.No;
        private static readonly Control Marshal;

        static Gui()
        {
            // The constructor waits for this so Marshal is never read before the UI thread has
            // created its handle.
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Control marshal = null;
            Thread thread = new Thread(() =>
            {
                marshal = new Control();
                // The handle must be created on the UI thread so that Invoke from a test thread
                // runs its delegate there.
                marshal.CreateControl();
                // A Windows Forms timer ticks from this thread's message loop, including the
                // nested loop a modal dialog runs, so dialogs get answered every 100 ms.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                // No form is passed, so the loop runs until the process ends; the background
                // thread does not keep the process alive.
                Application.Run();
            }) { IsBackground = true };
            // Windows Forms and the clipboard need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            Marshal = marshal;
        }

        /// <summary>
        /// Invoke blocks until the delegate returns and passes an exception back to the caller, so
        /// asserts inside a Run fail the test.
        /// </summary>
        internal static T Run<T>(Func<T> pFunction) => (T)Marshal.Invoke(pFunction);

        internal static void Run(Action pAction) => Marshal.Invoke(pAction);

        private static void AnswerDialogs()
        {
            // The list is copied first because setting DialogResult closes the form and changes
            // OpenForms.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // A message box keeps its text in this non-public field; other modal forms are
                // recorded by type name, such as "AboutBox".
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Dialogs.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                dialog.DialogResult = Answer;
            }
        }

        internal static void WaitFor(Func<bool> pCondition)
        {
            // Each poll runs the condition on the UI thread and sleeps on the caller's, leaving
            // the loop free to answer dialogs.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!Run(pCondition))
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>Logs in through the login form once, and shows the wizard's pages once each so they load.</summary>
        internal static void OpenWizard()
        {
            Run(() =>
            {
                // The Default pages live for the whole process, so the login and walk-through
                // happen only once per run.
                if (Page4_Execute.Default.Created)
                    return;
                RemoteLoginForm login = RemoteLoginForm.Default;
                login.Show();
                login.txtServerName.Text = Server;
                login.txtLoginName.Text = Login;
                login.txtPassword.Text = Password;
                login.ButtonLogin_Click(null, EventArgs.Empty);
                Page1_MainForm.Default.ButtonNext_Click(null, EventArgs.Empty);
                Page2_SelectHandlers.Default.buttonNext.PerformClick();
                // Page3 refuses Next with nothing checked.
                Page3_SelectOutputItems.Default.chkListItems.SetItemChecked(0, true);
                Page3_SelectOutputItems.Default.buttonNext.PerformClick();
            });
        }

        /// <summary>Ticks exactly the handlers named, finding them on the server first.</summary>
        internal static void TickHandlers(params string[] pDisplayNames)
        {
            Run(() =>
            {
                Page2_SelectHandlers page = Page2_SelectHandlers.Default;
                page.txtFind.Text = "";
                page.ButtonFind_Click(null, EventArgs.Empty);
                // Rows not named are unticked, so only the given names stay selected.
                foreach (DataGridViewRow row in page.GridCallHandlers.Rows)
                    row.Cells["Selected"].Value = pDisplayNames.Contains(row.Cells["DisplayName"].Value.ToString());
            });
        }

        /// <summary>Checks exactly the output items with these IDs on Page3.</summary>
        internal static void CheckItems(params int[] pItemIds)
        {
            Run(() =>
            {
                CheckedListBox items = Page3_SelectOutputItems.Default.chkListItems;
                // No IDs checks every item; CheckItems(0) unchecks all only as long as no item has
                // ID 0.
                for (int i = 0; i < items.Items.Count; i++)
                    items.SetItemChecked(i, pItemIds.Length == 0 || pItemIds.Contains(((ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject)items.Items[i]).Id));
            });
        }

        /// <summary>Presses Go on the export page and returns the CSV's lines when the export is done.</summary>
        internal static string[] Export()
        {
            // One second of slack so a file time rounded down to the second still passes the check
            // below.
            DateTime started = DateTime.Now.AddSeconds(-1);
            Run(() => Page4_Execute.Default.ButtonGO_Click(null, EventArgs.Empty));
            WaitForEndOfExport();
            // The stored path uses backslashes, which are turned into forward slashes for the
            // directory lookup.
            string folder = Run(() => Page1_MainForm.Default.TxtCSVFolderPath.Text).Replace('\\', '/');
            string csv = System.IO.Directory.GetFiles(folder, "CSV_Output_*").OrderBy(System.IO.File.GetLastWriteTime).Last();
            // Proves the newest file came from this export and not an earlier one.
            Assert.True(System.IO.File.GetLastWriteTime(csv) >= started);
            return System.IO.File.ReadAllLines(csv);
        }

        /// <summary>Waits for the last question at the end of an export (answered No).</summary>
        internal static void WaitForEndOfExport()
        {
            // Remove is true only once the question has been recorded, and taking it out makes the
            // next export wait for its own.
            WaitFor(() => Dialogs.Remove("View CSV output file now?"));
        }

        /// <summary>The values of a CSV line, split at the separator outside quotes.</summary>
        internal static string[] Columns(string pLine, string pSeparator = ", ")
        {
            // The lookahead matches the separator only where an even number of quotes follows, so
            // `a, "b, c", d` splits into a, "b, c" and d.
            return System.Text.RegularExpressions.Regex.Split(pLine, pSeparator + "(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
        }

        /// <summary>The first value that a query finds in the settings.mdb (or other .mdb) beside the program.</summary>
        internal static object Settings(string pQuery, string pFile = "settings.mdb")
        {
            // The .mdb files are opened here as SQLite databases.
            using (Mono.Data.Sqlite.SqliteConnection settings = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + AppDomain.CurrentDomain.BaseDirectory + pFile))
            using (Mono.Data.Sqlite.SqliteCommand query = new Mono.Data.Sqlite.SqliteCommand(pQuery, settings))
            {
                settings.Open();
                return query.ExecuteScalar();
            }
        }

        internal static ToolStripMenuItem Menu(string pName)
        {
            // Walks the whole menu tree, each item before its sub-items; Single fails on a missing
            // or repeated name.
            IEnumerable<ToolStripMenuItem> All(ToolStripItemCollection pItems) => pItems.OfType<ToolStripMenuItem>().SelectMany(i => All(i.DropDownItems).Prepend(i));
            return All(Page4_Execute.Default.buttonOptions.ContextMenuStrip.Items).Single(i => i.Name == pName);
        }
    }
}
