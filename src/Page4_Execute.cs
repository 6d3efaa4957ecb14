/*
 * Runs the last wizard step: it turns the handlers checked in the handler grid and the items
 * checked in the output list into one CSV row per handler, and can also download greeting and
 * voice name WAV files. Go, or the Shown event in silent mode, sizes the progress bar, picks a
 * per-handler pause from the priority menu, opens the CSV file, writes the header row and queues
 * the selected handler ObjectIDs. A background task then takes each id off the queue and loads the
 * handler row into a shared table. The GetValue_* helpers append columns to a shared line buffer,
 * the line is written out, and the progress bar ticks through Invoke. Once the queue is empty,
 * either worked through or drained by Cancel, the finish step closes the files and then either
 * emails and exits (silent mode) or offers to open the log and the CSV.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calranex.UnityConnection.Utilities;
using Calranex.Utility;
using Microsoft.VisualBasic;
namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page4_Execute : FrmWizardPageBase
    {

        #region "Variables"

        // variables for Call Handler data fetches
        private readonly ConcurrentQueue<string> _handlersToProcess = new ConcurrentQueue<string>();
        /// <summary>
        /// Pause in milliseconds after each handler, set once per run in DoExport from the priority
        /// menu: 5 for high, 100 for medium, 200 for low. FinishedProcessingHandlers also subtracts
        /// it from its own final wait.
        /// </summary>
        private int _sleepTimeForExecutionPriority;

        // variables for the output CSV file generation

        private LoggingEx _csvOutputFile;
        /// <summary>
        /// Reused buffer for one CSV line at a time. OutputHeaderLine and ExportDataForCallHandler
        /// clear it before building a line. The header is built on the UI thread before the worker
        /// task starts, and each row after that on the worker, so the two never fill it at the same
        /// time.
        /// </summary>
        private readonly StringBuilder _csvOutputLine = new StringBuilder();

        #endregion

        /// <summary>
        /// The first instance built becomes the shared Default instance when none is set yet, so
        /// the other wizard pages reach this same form.
        /// </summary>
        public Page4_Execute() : base()
        {
            InitializeComponent();
            if (_defaultInstance == null)
                _defaultInstance = this;
        }

        /// <summary>
        /// Backing field for Default. It is cleared only by the FormClosed handler that Default
        /// attaches to instances it creates itself.
        /// </summary>
        private static Page4_Execute _defaultInstance;

        /// <summary>
        /// Lazily creates the shared page the first time it is asked for and hooks FormClosed, so
        /// after a close the next access builds a fresh form instead of handing back a disposed
        /// one.
        /// </summary>
        public static Page4_Execute Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new Page4_Execute();
                    _defaultInstance.FormClosed += DefaultInstanceFormClosed;
                }

                return _defaultInstance;
            }
        }

        /// <summary>
        /// Forgets the closed instance so that the next Default access creates a new page.
        /// </summary>
        private static void DefaultInstanceFormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }

        #region "Form events"

        /// <summary>
        /// In silent mode the page is hidden before anything else runs. Settings are loaded next,
        /// which sets the priority menu checks, and ReloadData then resets the wizard buttons and
        /// the progress display.
        /// </summary>
        public void Page4_Execute_Load(object sender, EventArgs e)
        {
            // if silent mode, don't show this form
            if (Logger.SuppressPopups)
                Visible = false;

            LoadSettings();
            ReloadData();
            labelTitle.Text = "Export Selected Call Handler Data";
        }

        /// <summary>
        /// Silent runs skip the Go button: the export starts as soon as the form is shown. This
        /// path neither attaches the progress text box to the logger nor saves settings, both of
        /// which the Go click does.
        /// </summary>
        public void Page4_Execute_Shown(object sender, EventArgs e)
        {
            // silent processing - go right to it...
            if (Logger.SuppressPopups)
            {
                Visible = false;
                // Fixes the run's reference time before any handler is processed.
                // GetValue_Greetings_Enabled compares greeting expiry times against it, so every
                // handler in the run is judged against the same instant.
                _dateNow = DateAndTime.Now;
                DoExport();
            }
        }

        /// <summary>
        /// This is the last page, so Previous points back to the output items page, there is no
        /// next page, and Next stays disabled.
        /// </summary>
        private void ReloadData()
        {
            FormPrev = Page3_SelectOutputItems.Default;
            FormNext = null;
            buttonNext.Enabled = false;
            buttonPrevious.Enabled = true;
            textProgress.Text = "";
            ProgressBar1.Value = 0;
        }

        /// <summary>
        /// Locks the wizard while the export runs. Go, Options, Exit and Previous are disabled and
        /// Cancel is shown; nothing here or in the finish step turns Go back on, so each page
        /// instance exports once.
        /// </summary>
        public void ButtonGO_Click(object sender, EventArgs e)
        {
            buttonGO.Enabled = false;
            buttonOptions.Enabled = false;
            buttonCancel.Visible = true;
            buttonExit.Enabled = false;
            buttonPrevious.Enabled = false;
            // Forces the new button states to paint before DoExport does its setup on the UI
            // thread, which includes a database count, opening the file and walking the grid.
            Refresh();
            Thread.Sleep(10);

            // Sends log lines to the progress box before the run starts. Settings are saved so
            // that the chosen items and handlers are stored for later silent runs.
            Logger.AttachRichTextEditControl(textProgress);
            SaveSettings();
            _dateNow = DateAndTime.Now;
            DoExport();
        }

        /// <summary>
        /// Does all of the setup on the calling thread and then hands the per-handler work to a
        /// background task. The header line must be written before the task starts, because both
        /// use the same line buffer and the same output file.
        /// </summary>
        private void DoExport()
        {
            // setup UI elements for exporting
            ProgressBar1.Maximum = ExtendedSettingsAccessDatabaseFunctions.GetSelectedHandlerCount(GlobalItems.CurrentConnectionServer.DatabaseServerName);
            textProgress.Clear();
            ProgressBar1.Minimum = 0;
            ProgressBar1.Value = 0;
            // Debug mode only affects what the logger records, such as the per-handler and
            // per-item "[debug]" lines.
            Logger.DebugMode = menuDebugMode.Checked;

            // set the pause between handlers based on the execution priority
            if (menuPriorityHigh.Checked == true)
            {

                // high priority
                _sleepTimeForExecutionPriority = 5;
            }
            else if (menuPriorityMedium.Checked == true)
            {

                // medium priority
                _sleepTimeForExecutionPriority = 100;
            }
            else
            {

                // low priority
                _sleepTimeForExecutionPriority = 200;
            }

            // setup CSV output file
            Logger.Log("Starting export for selected handlers and items", true);
            // The CSV file is created in the folder typed on the main page and is named from the
            // "CSV_Output" prefix and the server name.
            _csvOutputFile = new LoggingEx(Page1_MainForm.Default.TxtCSVFolderPath.Text);
            bool csvFileOpenSuccessful = _csvOutputFile.StartLogging("CSV_Output", GlobalItems.CurrentConnectionServer.DatabaseServerName, "CSV", true);
            if (csvFileOpenSuccessful == false)
            {
                Logger.Log("Failed to open CSV file for output, exiting application.", true, true, false, false, true);
                GlobalItems.FinalExit(false);
            }

            // create CSV column header row
            OutputHeaderLine();

            // add list of handlers to be processed to the concurrent queue _HandlersToProcess
            AddHandlersToProcessingQueue();

            // start processing the handlers to the CSV
            Logger.Log("Starting process of handlers to CSV.", true);

            // run the CSV output process in a separate thread
            Task.Factory.StartNew(() =>
            {
                ProcessCallHandlers();
            });
        }

        /// <summary>
        /// Queues the ObjectID of every grid row whose Selected cell holds boolean true, in grid
        /// order. This runs on the UI thread before the worker task starts, so the worker sees the
        /// complete list.
        /// </summary>
        private void AddHandlersToProcessingQueue()
        {
            Logger.Log("Fetching handlers to be processed from selection grid", true);

            // sanity check...
            if (_handlersToProcess.IsEmpty == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) _handlersToProcess queue is not empty in AddHandlersToProcessingQueue on Page4_Execute", true, true, false, false, true);
            }

            // loop through the grid and add any items that are checked for output to the ConcurrentQueue
            string objectId;
            foreach (DataGridViewRow row in Page2_SelectHandlers.Default.GridCallHandlers.Rows)
            {
                // Equals(true) compares the boxed cell value, so a cell that holds false, or any
                // value other than boolean true, leaves the row out.
                if (row.Cells["Selected"].Value.Equals(true))
                {
                    objectId = row.Cells["ObjectID"].Value.ToString();
                    _handlersToProcess.Enqueue(objectId);
                }
            }
            Logger.Log(_handlersToProcess.Count.ToString(CultureInfo.InvariantCulture) + " call handlers added to processing queue for output.", true);
        }

        /// <summary>
        /// Writes one header entry per checked output item, in checked order.
        /// ExportDataForCallHandler walks the same checked list in the same order, so the data
        /// columns line up with this header.
        /// </summary>
        private void OutputHeaderLine()
        {
            _csvOutputLine.Clear();
            for (int i = 0; i < Page3_SelectOutputItems.Default.chkListItems.CheckedItems.Count; i++)
            {
                var theItem = (ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject)Page3_SelectOutputItems.Default.chkListItems.CheckedItems[i];
                // Header text is added unquoted, whatever the quoting option is set to.
                AddItemToOutputLine(theItem.HeaderString, true);
            }
            // The header is written through the same logger call that each handler row uses later.
            _csvOutputFile.Log(_csvOutputLine.ToString(), false, true);
        }

        #endregion

        /// <summary>
        /// Lets the worker thread ask the UI thread to run the finish step.
        /// </summary>
        private delegate void FinishProcessingHandlersDelegate();

        /// <summary>
        /// Called once by the worker when the queue is empty. It re-enters itself on the UI thread
        /// through a synchronous Invoke, so the worker waits until the finish step, including any
        /// message boxes, has returned.
        /// </summary>
        private void FinishedProcessingHandlers()
        {
            if (buttonCancel.InvokeRequired)
            {
                var d = new FinishProcessingHandlersDelegate(FinishedProcessingHandlers);
                buttonCancel.Invoke(d);
            }
            else
            {
                // Adds a final pause that shrinks as the per-handler pause grows: 400 - 5 = 395 ms
                // on high, 300 ms on medium and 200 ms on low.
                Thread.Sleep(400 - _sleepTimeForExecutionPriority);
                Logger.Log("Data export complete", true, true, false, false, false, true);
                buttonCancel.Visible = false;
                buttonExit.Enabled = true;
                buttonOptions.Enabled = true;
                // The CSV is stopped and disposed before any email is sent, so the zip step reads
                // a closed file.
                _csvOutputFile.StopLogging();
                _csvOutputFile.Dispose();
                // The log file name is read before the logger is stopped, and the value read here
                // is the one opened in Notepad below.
                string theFileName = Logger.CurrentLogFileName;
                Logger.StopLogging();
                // Silent runs never show dialogs: they send the optional email notice and then
                // exit the application.
                if (Logger.SuppressPopups)
                {
                    SendEmailNotificationOfResults();
                    GlobalItems.FinalExit(false);
                    return;
                }
                else if (MessageBox.Show("Complete - view log file now?", "Complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start("notepad.exe", theFileName);
                }

                // display output file now?
                if (MessageBox.Show("View CSV output file now?", "View CSV File", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start("notepad.exe", _csvOutputFile.CurrentLogFileName);
                }
            }
        }

        /// <summary>
        /// Lets the worker thread hand progress updates to the UI thread.
        /// </summary>
        private delegate void UpdateProgressBarDelegate();

        /// <summary>
        /// Adds one to the bar for each processed handler. When it is called from the worker it
        /// marshals itself over with a synchronous Invoke. Once the value reaches the maximum it
        /// stops increasing.
        /// </summary>
        private void UpdateProgressBar()
        {
            if (ProgressBar1.InvokeRequired)
            {
                var d = new UpdateProgressBarDelegate(UpdateProgressBar);
                ProgressBar1.Invoke(d);
            }
            else if (ProgressBar1.Value < ProgressBar1.Maximum)
            {
                ProgressBar1.Value += 1;
            }
        }

        #region "Subroutines and Functions"

        /// <summary>
        /// Sends a summary mail after a silent run, but only when the stored notification settings
        /// can be read and notifications are switched on. Each body line ends in a newline, and a
        /// zip built from either the logs or the CSV is attached.
        /// </summary>
        private void SendEmailNotificationOfResults()
        {
            // send email if it is enabled...
            string emailSmtpServer;
            string emailSmtpUsername;
            string emailSmtpPassword;
            int emailSmtpPort;
            string emailSubject;
            string emailSenderAddress;
            string emailRecipientAddress;
            bool emailNotificationEnabled = false;
            bool emailUseSecureConnection = false;
            if (ExtendedSettingsAccessDatabaseFunctions.GetEmailNotificationSettings(out emailSmtpServer, out emailSmtpUsername, out emailSmtpPassword, out emailSmtpPort, out emailSubject, out emailSenderAddress, out emailRecipientAddress, out emailNotificationEnabled, out emailUseSecureConnection) == false)
                return;
            if (emailNotificationEnabled == false)
                return;
            // The "%Connection_Server%" placeholder in the stored subject is replaced with the
            // server's database name, so one template serves every server.
            emailSubject = emailSubject.Replace("%Connection_Server%", GlobalItems.CurrentConnectionServer.DatabaseServerName);
            string emailBody = "Calranex Unity Connection Call Handler Data Dump output:" + '\n';
            emailBody = emailBody + "Started at:" + Logger.LoggingStartTime.ToString(CultureInfo.InvariantCulture) + '\n';
            emailBody = emailBody + "Finished at:" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + '\n';
            emailBody = emailBody + "Run against Connection server:" + GlobalItems.CurrentConnectionServer.DatabaseServerName + '\n';
            emailBody = emailBody + "Launched by:" + WindowsIdentity.GetCurrent().Name + '\n';
            emailBody = emailBody + "Executed on:" + Environment.MachineName + '\n';
            emailBody = emailBody + "Errors encountered in export:" + Logger.ErrorCount.ToString(CultureInfo.InvariantCulture) + '\n';
            emailBody = emailBody + "Warnings encountered in export:" + Logger.WarningCount.ToString(CultureInfo.InvariantCulture) + '\n';
            // The zip is placed in the folder of the most recent log file and named after the
            // server. Any earlier zip with that name is deleted first so that only this run's
            // files go into it.
            string emailAttachmentFileName = System.IO.Directory.GetParent(Logger.MostRecentLogFileName) + "\\" + "CallHandlerDataDump_Output_" + GlobalItems.CurrentConnectionServer.DatabaseServerName + ".ZIP";
            if (File.Exists(emailAttachmentFileName))
                File.Delete(emailAttachmentFileName);

            // efficiency - only zip the log file and not the CSV output if errors  / warnings
            bool zipSuccess;
            // If the run logged any warning or error, the zip holds the two log files instead of
            // the CSV. A clean run sends only the CSV. The single "|" evaluates both counts, which
            // makes no difference for these reads.
            if (Logger.WarningCount > 0L | Logger.ErrorCount > 0L)
            {
                zipSuccess = CompressedFiles.CompressFilesToZip(emailAttachmentFileName, false, "", new string[] { Logger.MostRecentLogFileName, Logger.CurrentLogFileName });
            }
            else
            {
                zipSuccess = CompressedFiles.CompressFilesToZip(emailAttachmentFileName, false, "", new string[] { _csvOutputFile.CurrentLogFileName });
            }

            // if zip failed, make a note of it in the email
            if (zipSuccess == false)
            {
                Logger.Log("(error) ZIP of log and CSV file failed", true, true, false, false, false, true);
                // If zipping failed the mail is still sent and the body says so. The attachment
                // name is passed to SendMail whatever the zip result.
                emailBody = emailBody + "\n\r(error) Failed zipping log and CSV file for inclusion in the email - check the Call Handler Data Dump log files for details";
            }
            string emailError =  null;
            // On failure SendMail fills emailError through the ref argument, and that text is
            // added to the logged error.
            if (EmailNotifications.SendMail(emailSmtpServer, emailSmtpUsername, emailSmtpPassword, emailSmtpPort, emailRecipientAddress, emailSubject, emailBody, emailSenderAddress, emailAttachmentFileName, ref emailError, emailUseSecureConnection) == false)
            {
                Logger.Log("(error) Email notification of Call Handler Data Dump output failed:" + emailError, true, true, false, false, false, true);
            }
        }

        #endregion

        /// <summary>
        /// Worker loop, run on the background task. Each handler is exported, then the progress bar
        /// ticks, then the thread sleeps for the priority pause. When TryDequeue finds the queue
        /// empty, because it was worked through or because Cancel drained it, the finish step runs
        /// exactly once.
        /// </summary>
        private void ProcessCallHandlers()
        {
            // iterate through the _HandlersToProcess queue 
            string objectId;
            while (_handlersToProcess.TryDequeue( out objectId))
            {
                Logger.Log("[debug] fetching data for handler with ObjectID=" + objectId, true, false, false, true);
                ExportDataForCallHandler(objectId);
                UpdateProgressBar();
                Thread.Sleep(_sleepTimeForExecutionPriority);
            }
            FinishedProcessingHandlers();
        }

        /// <summary>
        /// Appends one value to the current line. The first value is written as is, except that an
        /// empty value becomes a single space. Every later value gets a ", " or tab separator in
        /// front, and is wrapped in double quotes if it contains a comma or if quote-all is on.
        /// Example with commas and quote-all off: "A", "b,c", "" gives A, "b,c", with the trailing
        /// separator standing for the empty last column.
        /// </summary>
        private void AddItemToOutputLine(string pItem, bool pSuppressQuoting = false)
        {
            if (_csvOutputLine.Length == 0)
            {
                // The first column is never quoted, even when quote-all is on or the value
                // contains a comma.
                _csvOutputLine.Append(pItem.Length == 0 ? " " : pItem);
            }
            else
            {
                if (_csvOutputLine.Length > 0)
                {
                    // The comma separator includes a space after the comma. Tabs are used whenever
                    // the comma option is unchecked.
                    _csvOutputLine.Append(menuCSVOptionsSeperateItemsWithCommas.Checked ? ", " : "\t");
                }
                // Header names come through this branch and are written without any quoting.
                if (pSuppressQuoting)
                {
                    _csvOutputLine.Append(pItem);
                }
                else
                {
                    if (pItem.Contains(",") || menuCSVOptionsAddQuotesAroundAllData.Checked)
                    {
                        _csvOutputLine.Append("\"" + pItem + "\"");
                    }
                    else
                    {
                        _csvOutputLine.Append(pItem);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the handler currently being exported. ExportDataForCallHandler fills it and
        /// disposes it, and every GetValue_* helper reads row 0 from it. Only the worker thread
        /// processes handlers, one at a time, so the field always holds the handler being exported.
        /// </summary>
        private DataTable _dtCallHandler;
        /// <summary>
        /// Reference time for the run, set just before DoExport on both the Go and the silent path.
        /// </summary>
        private DateTime _dateNow;

        /// <summary>
        /// Builds and writes one CSV row for one handler. The handler's view row is loaded once,
        /// and then every checked output item adds its columns in checked order. Several items add
        /// a fixed number of columns (2, 3, 5, 7 or 12), padding with "(error)" where needed, so
        /// that rows keep the header's shape.
        /// </summary>
        private void ExportDataForCallHandler(string pCallHandlerObjectId)
        {
            // An empty id, or a failed handler fetch below, returns before the line is cleared or
            // written, so that handler has no row in the CSV.
            if (string.IsNullOrEmpty(pCallHandlerObjectId))
            {
                Logger.Log("(error) empty ObjectID for a handler passed into ExportDataForCallHandler", true, true, false, false, false);
                return;
            }

            // fetch the handler data and cache it (greetings are fetched later as needed)
            string query = "SELECT * FROM vw_callhandler WHERE ObjectId=?";
            // The id is passed as a parameter to the "?" placeholder rather than placed in the SQL
            // text. Greeting and transfer data are fetched separately by the helpers that need
            // them.
            DbFetchResult getHandlerQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out _dtCallHandler, true, pCallHandlerObjectId);
            if (getHandlerQuery.Successful == false)
            {
                Logger.Log("(error) fetching call handler data in ExportDataForCallHandler on Page4_Execute using query=" + query + "\nError=" + getHandlerQuery.ErrorDetails, true);
                return;
            }

            // progress indicator
            Logger.Log("    Processing output for handler named:" + _dtCallHandler.Rows[0]["DisplayName"], true);

            // iterate through all selected items
            ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject theItem;
            _csvOutputLine.Clear();
            for (int i = 0; i < Page3_SelectOutputItems.Default.chkListItems.CheckedItems.Count; i++)
            {
                // The cast uses "as", so an entry of another type becomes null instead of
                // throwing. That stops the item loop, and the partly built line is still written
                // below.
                theItem = Page3_SelectOutputItems.Default.chkListItems.CheckedItems[i] as ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject;
                if (theItem == null)
                {
                    Logger.Log("(error) converting item from CheckListBox item to ConenctonItemObject in ExportDataforCallHandler on Page4_Execute:" + Page3_SelectOutputItems.Default.chkListItems.CheckedItems[i], true);
                    break;
                }
                Logger.Log("[debug] fetching data for item:" + theItem.DisplayName, true, false, false, true);
                switch (theItem.Id)
                {
                    // Each case has to add exactly the number of columns that its header entry
                    // stands for. Simple flags and values are copied straight from the handler
                    // row, and compound values go to GetValue_* helpers.
                    case Items.After_Message_Action: // After message action
                        {
                            GetValue_After_Message_Action();
                            break;
                        }

                    case Items.Allow_Edit_Message: // Edit message template
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["EditMsg"].ToString(), false);
                            break;
                        }

                    case Items.Busy_Action: // Caller Input Busy
                        {
                            GetValue_Busy_Action();
                            break;
                        }

                    case Items.Caller_Input_Key_Actions: // Caller Input Key Caller Actions
                        {
                            GetValue_Caller_Input_Key_Actions();
                            break;
                        }

                    case Items.Date_of_user_creation: // Creation Time
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["CreationTime"].ToString(), false);
                            break;
                        }

                    case Items.Display_Name: // DisplayName / Name
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["DisplayName"].ToString(), false);
                            break;
                        }

                    case Items.Set_For_Dispatch_Delivery: // Dispatch delivery
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["Dispatchdelivery"].ToString(), false);
                            break;
                        }

                    case Items.Extension: // DTMF Access ID
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["DTMFAccessID"].ToString(), false);
                            break;
                        }

                    case Items.Greetings_Enabled: // Enabled
                        {
                            GetValue_Greetings_Enabled();
                            break;
                        }

                    case Items.Greeting_After_Action: // After Greeting After Actions
                        {
                            GetValue_Greetings_After_Action();
                            break;
                        }

                    case Items.Greeting_WAV_Files: // Greetings WAV WAV data
                        {
                            GetValue_Greetings_WAV();
                            break;
                        }

                    case Items.Language: // Language
                        {
                            GetValue_Language();
                            break;
                        }

                    case Items.Location_Name: // Location
                        {
                            // Location, partition, schedule and switch are stored as ObjectIDs. A
                            // single-value query turns each one into its display name so the CSV
                            // shows a readable value, with "(error)" passed as the query's
                            // fallback text.
                            query = "SELECT DisplayName FROM vw_Location WHERE ObjectID=?";
                            AddItemToOutputLine(GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetSingleValueFromQuery(query, false, "(error)", _dtCallHandler.Rows[0]["LocationObjectID"]), false);
                            break;
                        }

                    case Items.Maximum_Message_Length: // Maximum Message Length
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["MaxMsgLen"].ToString(), false);
                            break;
                        }

                    case Items.Message_Recipient: // Message Recipient
                        {
                            GetValue_MessageRecipient();
                            break;
                        }

                    case Items.Owners: // Owners
                        {
                            GetValue_Owners();
                            break;
                        }

                    case Items.Partition_Name: // Partition
                        {
                            query = "SELECT name FROM vw_Partition WHERE ObjectID=?";
                            AddItemToOutputLine(GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetSingleValueFromQuery(query, false, "(error)", _dtCallHandler.Rows[0]["PartitionObjectID"]), false);
                            break;
                        }

                    case Items.Post_Greeting_Recording: // Play post greeting  recording
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["PlayPostGreetingRecording"].ToString(), false);
                            break;
                        }

                    case Items.Rings_To_Wait: // Rings to Wait
                        {
                            GetValue_Rings_to_Wait();
                            break;
                        }

                    case Items.Schedule_Name: // Schedule
                        {
                            query = "SELECT DisplayName FROM vw_ScheduleSet WHERE ObjectID=?";
                            AddItemToOutputLine(GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetSingleValueFromQuery(query, false, "(error)", _dtCallHandler.Rows[0]["ScheduleSetObjectID"]), false);
                            break;
                        }

                    case Items.Send_Secure_Message_Setting: // Send Secure Messages
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["SendSecureMsg"].ToString(), false);
                            break;
                        }

                    case Items.Send_Private_Message_Setting: // Send Private Messages
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["SendPrivateMsg"].ToString(), false);
                            break;
                        }

                    case Items.Send_Urgent_Message_Setting: // Send Urgent Messages
                        {
                            AddItemToOutputLine(_dtCallHandler.Rows[0]["SendUrgentMsg"].ToString(), false);
                            break;
                        }

                    case Items.Switch_Name: // Switch
                        {
                            query = "SELECT DisplayName FROM vw_MediaSwitch WHERE ObjectID=?";
                            AddItemToOutputLine(GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetSingleValueFromQuery(query, false, "(error)", _dtCallHandler.Rows[0]["MediaSwitchObjectID"]), false);
                            break;
                        }

                    case Items.Timezone: // TimeZone
                        {
                            GetValue_Timezone();
                            break;
                        }

                    case Items.Transfer_Number: // Transfer Number
                        {
                            GetValue_Transfer_Number();
                            break;
                        }

                    case Items.Transfer_Type: // Transfer Type
                        {
                            GetValue_Transfer_Type();
                            break;
                        }

                    case Items.Voice_Name_Recorded: // Voice Name Enabled
                        {
                            // The recorded flag is "0" when the VoiceName column is empty, and a
                            // database null also converts to an empty string. Any other value
                            // gives "1".
                            if (_dtCallHandler.Rows[0]["VoiceName"].ToString().Length < 1)
                            {
                                AddItemToOutputLine("0", false);
                            }
                            else
                            {
                                AddItemToOutputLine("1", false);
                            }
                            break;
                        }

                    case Items.Voice_Name_WAV_File_Name: // Voice Name WAV
                        {
                            GetValue_Voice_Name_WAV_File();
                            break;
                        }

                    // An item id with no case still produces one placeholder column, so later
                    // columns stay under their headers.
                    default:
                        {
                            Logger.Log("(error) invalid item ID encountered in ExportDataforUser on Page4_Execute:" + theItem.Id.ToString(CultureInfo.InvariantCulture) + ", for item name=" + theItem.DisplayName, true);
                            if (Debugger.IsAttached)
                                Debugger.Break();
                            AddItemToOutputLine("[error - invalid item]", false);
                            break;
                        }
                }
            }

            // flush output of current handler
            _csvOutputFile.Log(_csvOutputLine.ToString(), false, true);

            // dispose of handler info 
            _dtCallHandler?.Dispose();
        }


        #region "GetValue_* subs for output"

        /// <summary>
        /// Adds one column with the time zone display name looked up by the handler's TimeZone id.
        /// A failed query gives "(error)". A result that is not exactly one row, either none or
        /// several, gives "(empty)".
        /// </summary>
        private void GetValue_Timezone()
        {
            string query = "SELECT DisplayName FROM vw_TimeZone WHERE timeZoneId=?";
            DbFetchResult tzFetch = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblTZ, false, _dtCallHandler.Rows[0]["TimeZone"]);
            if (tzFetch.Successful == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fetching time zone for handler with query=" + query + "\nError=" + tzFetch.ErrorDetails, true);
                AddItemToOutputLine("(error)", false);
                return;
            }

            // add the timezone in English to the output file
            if (tblTZ.Rows.Count == 1)
            {
                AddItemToOutputLine(tblTZ.Rows[0][0].ToString(), false);
            }
            else
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(empty)", false);
            }
        }

        /// <summary>
        /// Always adds two columns: the recipient's alias, then the recipient kind, which is 1 for
        /// a user and 2 for a distribution list. The user column is checked first, so it wins if
        /// both ids are set. No recipient or a failed fetch gives "(error)" twice, and an id that
        /// matches no row gives an error text followed by "0".
        /// </summary>
        private void GetValue_MessageRecipient()
        {
            // fetch the Alias directly (else we'd just end up with a GUID that means nothing to an end user / Connection support type person)
            string query = "";
            string objectId = "";
            int messageRecipientType = 0;
            if (_dtCallHandler.Rows[0]["recipient_subscriberobjectid"].ToString().Length > 0)
            {
                query = "SELECT Alias FROM vw_Subscriber WHERE ObjectID=?";
                objectId = _dtCallHandler.Rows[0]["recipient_subscriberobjectid"].ToString();
                messageRecipientType = 1;
            }
            else if (_dtCallHandler.Rows[0]["recipient_distributionlistobjectid"].ToString().Length > 0)
            {
                query = "SELECT Alias FROM vw_DistributionList WHERE ObjectID=?";
                objectId = _dtCallHandler.Rows[0]["recipient_distributionlistobjectid"].ToString();
                messageRecipientType = 2;
            }
            else
            {
                Logger.Log("(error) no distribution list or subscriber set as message recipient for current call handler in GetValue_MessageRecipient:" + _dtCallHandler.Rows[0]["DisplayName"].ToString(), true);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                return;
            }

            // get the Alias
            DbFetchResult theQueryResult = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable theDataTable, false, objectId);
            if (theQueryResult.Successful == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fetching recipient information in GetValue_MessageRecipient:" + theQueryResult.ToString(), true);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                return;
            }

            // shouldn't ever happen, but in case the message recipient is configured -- but doesn't exist..
            if (theDataTable.Rows.Count == 0)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error) fetching recipient", false);
                AddItemToOutputLine("0", false);
            }
            else
            {
                AddItemToOutputLine(theDataTable.Rows[0][0].ToString(), false);
                // The kind code is written with the invariant culture.
                AddItemToOutputLine(messageRecipientType.ToString(CultureInfo.InvariantCulture), false);
            }
        }

        /// <summary>
        /// Adds one column listing the aliases of users that have a Greeting Administrator policy
        /// targeting this handler, separated by ";", for example "alias1;alias2". No matching rows
        /// gives an empty column, and a failed query gives "(error)".
        /// </summary>
        private void GetValue_Owners()
        {
            // fetching Greeting Administrators with an active policy on this call handler to denote ownership
            string query;
            DbFetchResult ownersQuery; DataTable tblOwners;
            string owners = "";
            query = "SELECT vw_User.Alias FROM vw_policy, vw_user, vw_role WHERE vw_policy.TargetHandlerObjectId=? AND vw_role.rolename='Greeting Administrator' AND vw_policy.roleObjectId = vw_role.ObjectId AND vw_user.objectid = vw_policy.userobjectid";
            ownersQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out tblOwners, false, _dtCallHandler.Rows[0]["ObjectID"]);
            if (ownersQuery.Successful == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fetching owner details:" + ownersQuery.ToString(), true);
                AddItemToOutputLine("(error)", false);
                return;
            }
            foreach (DataRow row in tblOwners.Rows)
            {
                if (owners.Length > 0)
                {
                    // The separator is added only between names, so there is never a leading or
                    // trailing ";".
                    owners += ";";
                }
                owners += row[0].ToString();       // account alias
            }
            AddItemToOutputLine(owners, false);
        }

        /// <summary>
        /// Adds exactly three columns of TransferHoldingMode, ordered by TransferOptionType. Trace
        /// with two rows: i ends at 2 and one "(error)" pads the last column. Trace with four rows:
        /// the fourth pass sets i to 4, logs and breaks, so three values are written and no padding
        /// is added.
        /// </summary>
        private void GetValue_Busy_Action()
        {
            string query = "SELECT TransferHoldingMode, TransferOptionType FROM vw_TransferOption WHERE CallHandlerObjectID=? ORDER BY TransferOptionType ASC";
            DbFetchResult transferRulesQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblTransferRules, false, _dtCallHandler.Rows[0]["ObjectID"]);
            if (transferRulesQuery.Successful == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fetching base busy action details for handler with query=" + query + "\nError=" + transferRulesQuery.ErrorDetails, true);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                return;
            }
            int i = 0;

            // add transfer rules to output line in the order returned (standard, alternate, off-hours)
            foreach (DataRow row in tblTransferRules.Rows)
            {
                i += 1;
                if (i > 3)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Logger.Log("(error) more than 3 transfer rules found for this user.", true);
                    break;
                }
                AddItemToOutputLine(row["TransferHoldingMode"].ToString(), false);
            }

            // if we have fewer than 3 transfer rules, throw an error
            if (i < 3)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fewer than 3 transfer rules found for this user", true);
                for (int j = i; j < 3; j++)
                    AddItemToOutputLine("(error)", false);
            }
        }

        /// <summary>
        /// Adds one column that describes the after-message action. GetActionDescription gets the
        /// target conversation, the numeric action, the target handler id and an empty fourth
        /// argument. An action value that is not an integer gives "(error)".
        /// </summary>
        private void GetValue_After_Message_Action()
        {
            if (int.TryParse(_dtCallHandler.Rows[0]["AfterMessage_Action"].ToString(), out int actionId) == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(Error) getting action value in GetValue_After_Message_Action for handler=" + _dtCallHandler.Rows[0]["DisplayName"].ToString(), true);
                AddItemToOutputLine("(error)", false);
            }
            else
            {
                string actionString = GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetActionDescription( _dtCallHandler.Rows[0]["AfterMessage_TargetConversation"].ToString(), actionId, _dtCallHandler.Rows[0]["AfterMessage_TargetHandlerObjectId"].ToString(), "");
                AddItemToOutputLine(actionString, false);
            }
        }

        /// <summary>
        /// Adds the caller input keys as columns in TouchToneKey order, one description per menu
        /// entry row, each built from the entry's own action, target and ObjectID. Fewer than 12
        /// rows are padded with "(error)" up to 12. Past the twelfth row the loop logs and keeps
        /// going, so each extra row still adds a column.
        /// </summary>
        private void GetValue_Caller_Input_Key_Actions()
        {
            // note - we always get fed back 12 items (one for each key) - as we need this info based on caller input key (phone 1-12) rather than the item index in the datatable

            // fetch the phone keys
            string query = "SELECT Action, ObjectID, TargetConversation, TargetHandlerObjectID, TouchToneKey FROM vw_MenuEntry WHERE CallHandlerObjectID=? ORDER BY TouchToneKey ASC";
            DbFetchResult phoneKeyQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblPhoneKeys, false, _dtCallHandler.Rows[0]["ObjectID"]);
            if (phoneKeyQuery.Successful == false)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                Logger.Log("(error) fetching caller input key details for handler with query=" + query + "\nError=" + phoneKeyQuery.ErrorDetails, true);
                // On a failed fetch all twelve key columns are filled with "(error)".
                for (int j = 0; j < 12; j++)
                    AddItemToOutputLine("(error)", false);
                return;
            }
            string actionString;

            // iterate through records, taking the action that's been set and computing the summary from that
            int i = 0;
            foreach (DataRow row in tblPhoneKeys.Rows)
            {
                i += 1;
                if (i > 12)
                {
                    Logger.Log("(error) more than 12 menu entries found for this handler - processing first 12 only", true);
                }
                // An Action value that is not an integer gives "(error)" for that key but still
                // counts toward the twelve.
                if (int.TryParse(row["Action"].ToString(), out int actionId) == false)
                {
                    Logger.Log("(error) invalid action ID encountered in ExportDataforUser processing Caller_Input_Key_Actions:" + row["Action"], true);
                    AddItemToOutputLine("(error)", false);
                }
                else
                {
                    actionString = GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetActionDescription( row["TargetConversation"].ToString(), actionId, row["TargetHandlerObjectID"].ToString(), row["ObjectID"].ToString());
                    AddItemToOutputLine(actionString, false);
                }
            }

            // if we have fewer than 12 menu entries, throw an error
            if (i < 12)
            {
                Logger.Log("(error) fewer than 12 menu entries found for this user", true);
                for (int j = i; j < 12; j++)
                    AddItemToOutputLine("(error)", false);
            }
        }

        /// <summary>
        /// Adds one after-greeting action description per greeting row in GreetingType order, up to
        /// seven. The action text is converted with StringExtensions.ToInt. An eighth row is logged
        /// and stops the loop, and fewer than seven rows are padded with "(error)" until there are
        /// seven columns.
        /// </summary>
        private void GetValue_Greetings_After_Action()
        {
            DataTable tblGreetingAfterActions;
            DbFetchResult greetingAfterActionsQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking("SELECT greetingtype, Aftergreeting_action, aftergreeting_targetconversation, aftergreeting_targethandlerobjectid FROM vw_Greeting WHERE callhandlerObjectID=? ORDER By GreetingType ASC", out tblGreetingAfterActions, true, _dtCallHandler.Rows[0]["ObjectID"]);
            if (greetingAfterActionsQuery.Successful == false)
            {
                Logger.Log("(error) fetching GetValue_Greetings_After_Action for handler with query=SELECT greetingtype, Aftergreeting_action, aftergreeting_targetconversation, aftergreeting_targethandlerobjectid FROM vw_Greeting WHERE callhandlerObjectID=? ORDER By GreetingType ASC\nError=" + greetingAfterActionsQuery.ErrorDetails, true);

                // error...
                if (Debugger.IsAttached)
                    Debugger.Break();
                // On a failed fetch the seven columns are "(error)" and any table that was
                // returned is disposed.
                for (int i = 0; i < 7; i++)
                    AddItemToOutputLine("(error)", false);
                tblGreetingAfterActions?.Dispose();
                return;
            }
            int iCount = 0;
            foreach (DataRow dr in tblGreetingAfterActions.Rows)
            {
                iCount += 1;

                // handle possible error - more than 7 greetings fetched
                // shouldn't ever happpen, but better to check this
                if (iCount > 7)
                {
                    Logger.Log("(error) more than 7 greeting types returned for GetValue_Greetings_After_Action fetch for this handler on ExportDataForCallHandler", true);
                    break;
                }
                string actionString = GlobalItems.CurrentConnectionServer.DatabaseFunctions.GetActionDescription( dr["AfterGreeting_targetConversation"].ToString(), StringExtensions.ToInt(dr["AfterGreeting_Action"].ToString()), dr["aftergreeting_TargetHandlerObjectId"].ToString(), "");
                AddItemToOutputLine(actionString, false);
            }

            // if we have fewer than 7 greeting types, add (error) to CSV output
            for (int i = iCount; i < 7; i++)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error)", false);
            }
        }
        
        /// <summary>
        /// Adds five columns of "1" for enabled and "0" for not enabled. The Standard and Error
        /// greetings are left out of the query, so at most five greeting types can come back.
        /// </summary>
        private void GetValue_Greetings_Enabled()
        {
            // note - checking for enabled greetings adds additional DB verbosity, but makes the lookup decision if Connection determines a greeting is enabled or not much easier

            // fetch the greeting enabled data
            DataTable tblGreetingEnabled;
            string query = "SELECT greetingtype, TimeExpires from vw_Greeting WHERE callhandlerObjectID=? AND GreetingType <> 'Standard' AND GreetingType <> 'Error' ORDER By GreetingType ASC";
            DbFetchResult greetingEnabledQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out tblGreetingEnabled, true, _dtCallHandler.Rows[0]["ObjectID"]);
            if (greetingEnabledQuery.Successful == false)
            {
                Logger.Log("(error) fetching Greetings_Enabled for handler with query=" + query + "\nError=" + greetingEnabledQuery.ErrorDetails, true);

                // error...
                if (Debugger.IsAttached)
                    Debugger.Break();
                for (int i = 0; i < 5; i++)
                    AddItemToOutputLine("(error)", false);
                tblGreetingEnabled?.Dispose();
                return;
            }
            int iCount = 0;
            foreach (DataRow dr in tblGreetingEnabled.Rows)
            {
                iCount += 1;

                // handle possible error - more than 5 greetings fetched
                // shouldn't ever happpen (only 5 greeting types should be able to be returned), but better to check this
                if (iCount > 5)
                {
                    Logger.Log("(error) more than 5 greeting types returned for Greetings_Enabled fetch for this handler on ExportDataForCallHandler", true);
                    break;
                }

                // check to see if greeting is enabled based on time expires
                if (Information.IsDBNull(dr["TimeExpires"]))
                {
                    AddItemToOutputLine("1", false);
                }
                else
                {
                    // An expiry that cannot be parsed gives an error text in that greeting's
                    // column. An expiry earlier than the run's reference time gives "0": for
                    // example, an expiry one hour before the run started means the greeting has
                    // already lapsed. An expiry at or after that time gives "1".
                    if (DateTime.TryParse(dr["TimeExpires"].ToString(), out DateTime theDate) == false)
                    {
                        if (Debugger.IsAttached)
                            Debugger.Break();
                        AddItemToOutputLine("(error) parsing date", false);
                    }
                    else if ((theDate.CompareTo(_dateNow) < 0))
                    {
                        AddItemToOutputLine("0", false);
                    }
                    else
                    {
                        AddItemToOutputLine("1", false);
                    }
                }
            }

            // if we have fewer than 5 greeting types, throw an error and add (error) to CSV output
            for (int i = iCount; i < 5; i++)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error)", false);
            }
        }

        /// <summary>
        /// Adds one column with the Windows three-letter language name for the handler's language
        /// id; for example, 1033 gives "ENU". A value that does not parse falls back to 1033 with a
        /// warning. The value 0 gives "(error)".
        /// </summary>
        private void GetValue_Language()
        {
            if (int.TryParse(_dtCallHandler.Rows[0]["Language"].ToString(), out int languageId) == false)
            {
                languageId = 1033;
                Logger.Log("(warning) int parse for language failed in ExportDataforUser on Page4_Execute - defaulting to 1033 for US English", true);
            }
            // This id gets a fixed "ENX" string instead of a culture lookup.
            if (languageId == 33801)
            {

                // special case - ENX from synthetic culture (https://msdn.microsoft.com/en-us/library/windows/desktop/dd373814(v=vs.85).aspx)
                AddItemToOutputLine("ENX", false);
            }
            else if (languageId == 0)
            {
                AddItemToOutputLine("(error)", false);
            }
            else
            {
                AddItemToOutputLine(CultureInfo.GetCultureInfo(languageId).ThreeLetterWindowsLanguageName, false);
            }
        }

        /// <summary>
        /// Adds TransferRings for each transfer option row in TransferOptionType order, one column
        /// per row. Fewer than three rows are padded up to three. Unlike the busy action, rows are
        /// not capped at three.
        /// </summary>
        private void GetValue_Rings_to_Wait()
        {

            // fetch the transfer rule data
            string query = "SELECT TransferRings from vw_TransferOption where CallHandlerObjectID=? ORDER BY TransferOptionType";
            DbFetchResult transferRulesQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblTransferRules, true, _dtCallHandler.Rows[0]["ObjectID"]);
            if (transferRulesQuery.Successful == false)
            {
                Logger.Log("(error) fetching transfer rules for Rings_To_Wait:" + transferRulesQuery.ErrorDetails, true);

                // error...
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                tblTransferRules?.Dispose();
                return;
            }
            int i = 0;
            foreach (DataRow dr in tblTransferRules.Rows)
            {
                i += 1;
                AddItemToOutputLine(dr[0].ToString(), false);
            }

            // if >= 3 rows are not returned, throw an error
            for (int j = i; j < 3; j++)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error", false);
            }
        }
        
        /// <summary>
        /// Same shape as Rings_to_Wait, but for the transfer extension: one column per row in
        /// TransferOptionType order, padded up to three, with no upper cap. The result table is
        /// disposed at the end.
        /// </summary>
        private void GetValue_Transfer_Number()
        {

            // fetch the transfer rule extension
            string query = "SELECT Extension FROM vw_TransferOption WHERE CallHandlerObjectID=? ORDER BY TransferOptionType";
            DbFetchResult transferRulesQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblTransferRules, true, _dtCallHandler.Rows[0]["ObjectID"]);
            if (transferRulesQuery.Successful == false)
            {
                Logger.Log("(error) fetching transfer rules for Transfer_Number:" + transferRulesQuery.ErrorDetails, true);

                // error...
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                tblTransferRules?.Dispose();
                return;
            }
            int i = 0;
            foreach (DataRow dr in tblTransferRules.Rows)
            {
                i += 1;
                AddItemToOutputLine(dr[0].ToString(), false);
            }

            // if >= 3 rows are not returned, throw an error
            for (int j = i; j < 3; j++)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error", false);
            }

            tblTransferRules.Dispose();
        }
        
        /// <summary>
        /// Same shape again, for TransferType: one column per transfer option row, padded with
        /// "(error)" to three, with no upper cap.
        /// </summary>
        private void GetValue_Transfer_Type()
        {

            // fetch the transfer rule type
            string query = "SELECT TransferType FROM vw_TransferOption WHERE CallHandlerObjectID=? ORDER BY TransferOptionType";
            DbFetchResult transferRulesQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblTransferRules, true, _dtCallHandler.Rows[0]["ObjectID"]);
            if (transferRulesQuery.Successful == false)
            {
                Logger.Log("(error) fetching transfer rules for Transfer_Type:" + transferRulesQuery.ErrorDetails, true);

                // error...
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                AddItemToOutputLine("(error)", false);
                tblTransferRules?.Dispose();
                return;
            }
            int i = 0;
            foreach (DataRow dr in tblTransferRules.Rows)
            {
                i += 1;
                AddItemToOutputLine(dr[0].ToString(), false);
            }

            // if >= 3 rows are not returned, throw an error
            for (int j = i; j < 3; j++)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
                AddItemToOutputLine("(error)", false);
            }
        }

        /// <summary>
        /// Adds one column for the voice name recording. It is empty if the handler has none, or if
        /// the stream file is marked deleted. Otherwise the file is downloaded and the column holds
        /// the bare file name, or "(error downloading)" if the download fails.
        /// </summary>
        private void GetValue_Voice_Name_WAV_File()
        {
            string fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_VOICE_NAME.WAV";
            // The target path is the folder text with the file name appended directly. No
            // separator is inserted, so the folder text has to end in one for the file to land
            // inside that folder.
            string fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
            if (_dtCallHandler.Rows[0]["VoiceName"].ToString().Length == 0)
            {
                AddItemToOutputLine("", false);
                return;
            }

            // voice name file exists - if it's not marked deleted
            bool markedDeleted = GlobalItems.CurrentConnectionServer.DatabaseFunctions.IsStreamFileMarkedDeleted(_dtCallHandler.Rows[0]["VoiceName"].ToString());
            if (markedDeleted)
            {
                AddItemToOutputLine("", false);
            }
            else
            {
                if (ConnectionWAVFiles.DownloadWavFile(GlobalItems.CurrentConnectionServer.DatabaseServerName, GlobalItems.CurrentConnectionServer.DatabaseLoginName, GlobalItems.CurrentConnectionServer.DatabaseLoginPassword, fileName, _dtCallHandler.Rows[0]["VoiceName"].ToString(), "", ""))
                {
                    AddItemToOutputLine(fullDisplayName, false);
                }
                else
                {
                    Logger.Log("(error) downloading WAV file in GetValue_Voice_Name_WAV_File on Page4_Execute", true);
                    AddItemToOutputLine("(error downloading)", false);
                }
            }
        }

        /// <summary>
        /// Adds exactly seven columns, one per greeting type, in the fixed order Alternate, Busy,
        /// Holiday, Internal, Off Hours, Standard, Error. Each column holds the downloaded file
        /// name, an empty value when the greeting has no stream file, or an error text when the
        /// fetch or the download fails.
        /// </summary>
        private void GetValue_Greetings_WAV()
        {
            // we're going to iterate through the greetings, so init these sub vars
            string fileName = "";
            string fullDisplayName = "";
            string greetingType = "";

            // iterate through the greeting types in a fixed order so the output columns are the same for every handler
            for (int i = 0; i < 7; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            greetingType = "Alternate";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_ALTERNATE.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 1:
                        {
                            greetingType = "Busy";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_BUSY.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 2:
                        {
                            greetingType = "Holiday";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_HOLIDAY.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 3:
                        {
                            greetingType = "Internal";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_INTERNAL.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 4:
                        {
                            greetingType = "Off Hours";
                            // The "Off Hours" greeting is saved with a _GREETING_CLOSED.WAV
                            // suffix.
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_CLOSED.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 5:
                        {
                            greetingType = "Standard";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_STANDARD.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }

                    case 6:
                        {
                            greetingType = "Error";
                            fullDisplayName = _dtCallHandler.Rows[0]["DisplayName"] + "_GREETING_ERROR.WAV";
                            fileName = Page1_MainForm.Default.TxtCSVFolderPath.Text + fullDisplayName;
                            break;
                        }
                }
                string query = "SELECT StreamFile FROM vw_GreetingStreamFile WHERE CallHandlerObjectID=? AND GreetingType=?";
                // Looks up the greeting's stream file by handler ObjectID and greeting type. A
                // failed lookup writes "(error)" and moves on to the next type, so the count of
                // seven still holds.
                DbFetchResult greetingWavQuery = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking(query, out DataTable tblGreetingWAV, false, _dtCallHandler.Rows[0]["ObjectID"], greetingType);
                if (greetingWavQuery.Successful == false)
                {
                    // processing error
                    AddItemToOutputLine("(error)", false);
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    continue;
                }
                if (tblGreetingWAV != null && tblGreetingWAV.Rows.Count > 0)
                {
                    // Only the first returned stream file row is downloaded.
                    if (ConnectionWAVFiles.DownloadWavFile(GlobalItems.CurrentConnectionServer.DatabaseServerName, GlobalItems.CurrentConnectionServer.DatabaseLoginName, GlobalItems.CurrentConnectionServer.DatabaseLoginPassword, fileName, tblGreetingWAV.Rows[0][0].ToString(), "", ""))
                    {
                        AddItemToOutputLine(fullDisplayName, false);
                    }
                    else
                    {
                        if (Debugger.IsAttached)
                            Debugger.Break();
                        Logger.Log("(error) downloading greeting file in GetValue_Greetings_WAV on Page4_Execute", true);
                        AddItemToOutputLine("(error downloading)", false);
                    }
                }
                else
                {
                    AddItemToOutputLine("", false);
                }
            }
        }

        #endregion

        #region "Dialog wire-ups"

        #region "Menu wireups"

        /// <summary>
        /// MousePosition is in screen coordinates, which is what Show(Point) expects, so the menu
        /// opens at the cursor.
        /// </summary>
        private void ButtonOptions_Click(object sender, EventArgs e)
        {
            contextMenuStrip.Show(MousePosition);
        }

        /// <summary>
        /// The three priority items behave as a radio group: each click handler checks its own item
        /// and clears the other two. DoExport reads that choice when a run starts.
        /// </summary>
        private void MenuPriorityHigh_Click(object sender, EventArgs e)
        {
            menuPriorityHigh.Checked = true;
            menuPriorityMedium.Checked = false;
            menuPriorityLow.Checked = false;
        }

        private void MenuPriorityMedium_Click(object sender, EventArgs e)
        {
            menuPriorityHigh.Checked = false;
            menuPriorityMedium.Checked = true;
            menuPriorityLow.Checked = false;
        }

        private void MenuPriorityLow_Click(object sender, EventArgs e)
        {
            menuPriorityHigh.Checked = false;
            menuPriorityMedium.Checked = false;
            menuPriorityLow.Checked = true;
        }

        /// <summary>
        /// Both separator items share this swap. Tabs takes the old comma state and commas is then
        /// inverted, so clicking either item, even the one already checked, flips which separator
        /// is active.
        /// </summary>
        private void MenuCSVOptionsSeperateItemsWithCommas_Click(object sender, EventArgs e)
        {
            menuCSVOptionsSeperateItemsWithTabs.Checked = menuCSVOptionsSeperateItemsWithCommas.Checked;
            menuCSVOptionsSeperateItemsWithCommas.Checked = !menuCSVOptionsSeperateItemsWithCommas.Checked;
        }

        private void MenuCSVOptionsSeperateItemsWithTabs_Click(object sender, EventArgs e)
        {
            menuCSVOptionsSeperateItemsWithTabs.Checked = menuCSVOptionsSeperateItemsWithCommas.Checked;
            menuCSVOptionsSeperateItemsWithCommas.Checked = !menuCSVOptionsSeperateItemsWithCommas.Checked;
        }

        /// <summary>
        /// Saves the current settings and the selections straight away and reports whether every
        /// step succeeded.
        /// </summary>
        private void MnuSaveSettings_Click(object sender, EventArgs e)
        {
            if (SaveSettings())
            {
                MessageBox.Show("Settings saved.");
            }
            else
            {
                MessageBox.Show("Error saving settings - check log file for details.");
            }
        }

        /// <summary>
        /// After confirmation, Cancel drains the queue rather than stopping the worker. The handler
        /// being exported finishes, the worker finds the queue empty, and the normal finish step
        /// then closes the CSV and restores the buttons.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to cancel?", "Confirm Cancel", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                buttonCancel.Enabled = false;
                buttonCancel.Text = "Canceling...";
                // Repaints the disabled "Canceling..." button before the queue is drained.
                buttonCancel.Refresh();
                Thread.Sleep(2);

                // nothing left to skip
                if (_handlersToProcess.Count < 1)
                    return;

                // remove everything from the _handlersToProcess concurrent queue, logging how many were skipped.
                string objectId;
                int handlersSkipped = 0;
                // Counts how many ids were removed so the log shows how many handlers were
                // skipped. The worker may dequeue an id at the same moment, and that id is then
                // exported rather than counted.
                while (_handlersToProcess.TryDequeue(out objectId))
                    handlersSkipped += 1;
                Logger.Log("*** User opted to cancel processing.  " + handlersSkipped.ToString(CultureInfo.InvariantCulture) + " Handlers skipped in processing output. ***", true);
            }
        }

        /// <summary>
        /// Once a run has finished, Cancel is hidden and Go stays disabled, and FinalExit gets
        /// false. In every other state, before Go is pressed or while a run is in progress, it gets
        /// true.
        /// </summary>
        public override void ButtonExit_Click(object Sender, EventArgs e)
        {
            // if still processing, warn!  otherwise allow exit
            if (buttonCancel.Visible == false && buttonGO.Enabled == false)
            {

                // processing complete, exit
                GlobalItems.FinalExit(false);
            }
            else
            {
                GlobalItems.FinalExit(true);
            }
        }

        private void MenuScheduledOptionsEmailNotifications_Click(object sender, EventArgs e)
        {
            FrmEmailConfiguration.Default.ShowDialog();
        }

        /// <summary>
        /// Creates a scheduled task that starts this same executable with a /Silent=[server]
        /// argument naming the current server. The scheduler object is disposed when the using
        /// block ends.
        /// </summary>
        private void MenuScheduledOptionsScheduleBackup_Click(object sender, EventArgs e)
        {
            using (var cs = new Scheduler( GlobalItems.CurrentConnectionServer.DatabaseServerName, Logger.ApplicationName, "Scheduled Export"))
            {
                if (cs.ScheduleNewTask(Process.GetCurrentProcess().MainModule.FileName, "/Silent=[" + GlobalItems.CurrentConnectionServer.DatabaseServerName + "]", "Scheduled Call Handler Data Dump export for Connection server: " + GlobalItems.CurrentConnectionServer.DatabaseServerName, true))
                {
                    MessageBox.Show("Task scheduled");
                }
                else
                {
                    MessageBox.Show("Task not scheduled");
                }
            }
        }



        #endregion


        /// <summary>
        /// Attaches to the settings database first and returns false without touching the menu if
        /// that fails. ExecutionPriority 0 checks High, 1 checks Medium, and any other value checks
        /// Low. All three are cleared first so exactly one ends up checked.
        /// </summary>
        private bool LoadSettings()
        {
            // load the settings
            if (ExtendedSettingsAccessDatabaseFunctions.AttachToDatabase(SettingsAccessDatabaseFunctions.OleDbConnection) == false)
            {
                return false;
            }

            // load the settings for execution speed
            menuPriorityLow.Checked = false;
            menuPriorityMedium.Checked = false;
            menuPriorityHigh.Checked = false;
            if (My.Settings.Default.ExecutionPriority == 0)
            {
                menuPriorityHigh.Checked = true;
            }
            else if (My.Settings.Default.ExecutionPriority == 1)
            {
                menuPriorityMedium.Checked = true;
            }
            else
            {
                menuPriorityLow.Checked = true;
            }
            return true;
        }

        /// <summary>
        /// Stores window position and size, the CSV folder and the priority (0 high, 1 medium, 2
        /// low) in the application settings, then stores the chosen items and handlers in the
        /// settings database for this server. Returns false at the first failed step. Application
        /// settings are saved before the selection steps run, so a later failure leaves them saved.
        /// </summary>
        private bool SaveSettings()
        {
            if (ExtendedSettingsAccessDatabaseFunctions.AttachToDatabase(SettingsAccessDatabaseFunctions.OleDbConnection) == false)
            {
                return false;
            }

            // save application settings
            My.Settings.Default.PosX = Left;
            My.Settings.Default.PosY = Top;
            My.Settings.Default.SizeH = Height;
            My.Settings.Default.SizeW = Width;
            My.Settings.Default.CSVFolder = Page1_MainForm.Default.TxtCSVFolderPath.Text;
            if (menuPriorityHigh.Checked == true)
            {
                My.Settings.Default.ExecutionPriority = 0;
            }
            else if (menuPriorityMedium.Checked == true)
            {
                My.Settings.Default.ExecutionPriority = 1;
            }
            else
            {
                My.Settings.Default.ExecutionPriority = 2;
            }
            My.Settings.Default.Save();

            // save selected output items
            if (ExtendedSettingsAccessDatabaseFunctions.SaveItemsSelectedForOutput(GlobalItems.CurrentConnectionServer.DatabaseServerName, Page3_SelectOutputItems.Default.chkListItems) == false)
            {
                Logger.Log("(error) saving selected items to the settings.mdb file.", true);
                return false;
            }

            // save selected handlers
            if (ExtendedSettingsAccessDatabaseFunctions.SaveHandlersSelectedForOutput(GlobalItems.CurrentConnectionServer.DatabaseServerName, Page2_SelectHandlers.Default.GridCallHandlers) == false)
            {
                Logger.Log("(error) saving selected handlers to the settings.mdb file.", true);
                return false;
            }
            return true;
        }

        #endregion

    }
}
