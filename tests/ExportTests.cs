/*
 * Drives the export wizard through the Gui helper: each test opens the wizard, ticks handlers and
 * items, and runs the export or clicks menu items. It then checks the CSV lines, the written WAV
 * file, the run's log, the saved settings or the recorded task file. A test that changes menu
 * options clicks them back before it ends.
 */
using System;
using System.IO;
using System.Linq;
using Calranex.Utility;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class ExportTests
    {
        [Fact]
        public void GoExportsALineForEachTickedHandlerWithEveryItemsColumnsAndItsWavFiles()
        {
            Gui.OpenWizard();
            Gui.TickHandlers("Opening Greeting", "Sales", "Support");
            Gui.CheckItems();
            string[] lines = Gui.Export();

            string[] header = Gui.Columns(lines[0]);
            // Three ticked handlers give a header and three lines, and each line needs the
            // header's 65 columns.
            Assert.Equal(65, header.Length);
            Assert.Equal(4, lines.Length);
            // Gui.Columns has to keep a quoted value that holds commas, such as the TimeZone
            // below, as one column, or the counts would differ.
            Assert.All(lines, l => Assert.Equal(header.Length, Gui.Columns(l).Length));
            Assert.DoesNotContain("(error", string.Join("", lines));
            // The comma and space on both sides pick the line whose name column is exactly Sales;
            // Value looks a column up by its header name.
            string[] sales = Gui.Columns(lines.Single(l => l.Contains(", Sales, ")));
            string Value(string pColumn) => sales[Array.IndexOf(header, pColumn)];
            // Action codes come out as text: a goto gives the conversation and the target
            // handler's name, and a transfer gives the menu entry's number.
            Assert.Equal("Goto PHGreeting: Opening Greeting", Value("AfterMessageAction"));
            Assert.Equal("Goto PHGreeting: Support", Value("Key_2"));
            Assert.Equal("Transfer to alternate contact number 5551234", Value("Key_3"));
            Assert.Equal("0", Value("Greeting_Enabled_Alternate"));
            Assert.Equal("0", Value("Greeting_Enabled_Holiday"));
            Assert.Equal("1", Value("Greeting_Enabled_Internal"));
            Assert.Equal("sales-team", Value("MessageRecipient"));
            Assert.Equal("2", Value("MessageRecipientType"));
            Assert.Equal("jsmith;mjones", Value("Owners"));
            // Language is written as a three-letter code; the third test sets Sales back to 1036
            // so this still holds after it runs.
            Assert.Equal("FRA", Value("Language"));
            Assert.Equal("\"(GMT+01:00) Brussels, Copenhagen, Madrid, Paris\"", Value("TimeZone"));
            Assert.Equal("2002", Value("Transfer_Number_Alternate"));

            // The WAV files are read from the folder of the path in TxtCSVFolderPath; backslashes
            // become slashes so the path also resolves off Windows.
            string folder = Path.GetDirectoryName(Path.GetFullPath(Gui.Run(() => Page1_MainForm.Default.TxtCSVFolderPath.Text).Replace('\\', '/')));
            byte[] greeting = File.ReadAllBytes(Path.Combine(folder, Value("Greeting_WAV_OffHours")));
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(greeting, 0, 4));
            // The file must be the stream file's bytes as stored: a RIFF header and 60 bytes in
            // all.
            Assert.Equal(60, greeting.Length);
        }

        [Fact]
        public void TabsAndQuotesOptionsShapeTheLinesAndDebugModeLogsEachItem()
        {
            Gui.OpenWizard();
            Gui.TickHandlers("Sales");
            Gui.CheckItems(Items.Display_Name, Items.Timezone);
            Assert.Equal("Sales, \"(GMT+01:00) Brussels, Copenhagen, Madrid, Paris\"", Gui.Export()[1]);

            Gui.Run(() =>
            {
                Gui.Menu("menuCSVOptionsSeperateItemsWithTabs").PerformClick();
                Gui.Menu("menuCSVOptionsAddQuotesAroundAllData").PerformClick();
                Gui.Menu("menuDebugMode").PerformClick();
            });
            string[] lines = Gui.Export();
            // The options are clicked back before any assertion, so a failure cannot leave tabs,
            // quoting or debug mode on for later tests.
            Gui.Run(() =>
            {
                Gui.Menu("menuCSVOptionsSeperateItemsWithCommas").PerformClick();
                Gui.Menu("menuCSVOptionsAddQuotesAroundAllData").PerformClick();
                Gui.Menu("menuDebugMode").PerformClick();
            });
            Assert.Equal(new[] { "DisplayName\tTimeZone", "Sales\t\"(GMT+01:00) Brussels, Copenhagen, Madrid, Paris\"" }, lines);
            // Logger drops debug messages unless DebugMode is on, so this line shows that the menu
            // turned debug mode on.
            Assert.Contains("[debug] fetching data for item:Timezone", File.ReadAllText(Logger.CurrentLogFileName));
        }

        [Fact]
        public void AHandlerWithNoLanguageIsExportedInUsEnglish()
        {
            Gui.OpenWizard();
            Gui.TickHandlers("Sales");
            Gui.CheckItems(Items.Display_Name, Items.Language);
            // Runs SQL directly on the open connection of the current Connection server, inside
            // Gui.Run.
            void Server(string pSql) => Gui.Run(() => new System.Data.Odbc.OdbcCommand(pSql, GlobalItems.CurrentConnectionServer.CxnDbConnection).ExecuteNonQuery());
            Server("UPDATE vw_CallHandler SET Language = NULL WHERE DisplayName = 'Sales'");
            try
            {
                Assert.Equal("Sales, ENU", Gui.Export()[1]);
            }
            finally
            {
                // Puts the language back even when the assertion fails, since the other tests
                // expect FRA for Sales.
                Server("UPDATE vw_CallHandler SET Language = 1036 WHERE DisplayName = 'Sales'");
            }
        }

        [Fact]
        public void CancelSkipsTheHandlersNotYetExported()
        {
            Gui.OpenWizard();
            Gui.TickHandlers("Opening Greeting", "Sales", "Support");
            Gui.CheckItems(Items.Display_Name);
            Gui.Run(() =>
            {
                Gui.Menu("menuPriorityLow").PerformClick();
                Page4_Execute.Default.Show();
                Page4_Execute.Default.ButtonGO_Click(null, EventArgs.Empty);
                // Gui.Answer is Yes only while Cancel is clicked, so the prompt that click raises
                // is confirmed and later ones are declined.
                Gui.Answer = System.Windows.Forms.DialogResult.Yes;
                Page4_Execute.Default.buttonCancel.PerformClick();
                Gui.Answer = System.Windows.Forms.DialogResult.No;
                Gui.Menu("menuPriorityHigh").PerformClick();
            });
            Gui.WaitForEndOfExport();
            Assert.Contains("Handlers skipped in processing output", File.ReadAllText(Logger.CurrentLogFileName));
        }

        [Fact]
        public void SaveSettingsKeepsThePriorityForTheNextStart()
        {
            Gui.OpenWizard();
            // Clears earlier messages so only the messages from this test's clicks are compared.
            Gui.Dialogs.Clear();
            Gui.Run(() =>
            {
                Gui.Menu("menuPriorityMedium").PerformClick();
                Gui.Menu("mnuSaveSettings").PerformClick();
                Gui.Menu("menuPriorityHigh").PerformClick();
            });
            Assert.Equal(new[] { "Settings saved." }, Gui.Dialogs);
            // The priority changes after the save, so reading 1 from a fresh My.Settings shows
            // that Medium was kept as it stood at the save.
            Assert.Equal(1, new My.Settings().ExecutionPriority);
        }

        [Fact]
        public void ScheduleExportRecordsATaskThatRunsTheProgramSilentlyForTheServer()
        {
            Gui.OpenWizard();
            Gui.Dialogs.Clear();
            Gui.Run(() => Gui.Menu("menuScheduledOptionsScheduleBackup").PerformClick());
            Assert.Equal(new[] { "Task scheduled" }, Gui.Dialogs);
            // The task file is named after the program, the task and the server, and its arguments
            // must ask for a silent run against localhost.
            string task = File.ReadAllText(Path.Combine(Scheduler.TasksFolder, Logger.ApplicationName + " - Scheduled Export - localhost.task"));
            Assert.Contains("/Silent=[localhost]", task);
        }
    }
}
