using System;
using System.Windows.Forms;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page1_MainForm
    {
        // Variables -------------------------------------------------------------------------------
        public TextBox TxtCSVFolderPath
        {
            // Exposes the read-only path box to other pages. After Load runs, the text ends in a
            // backslash unless it was taken as stored from settings.
            get { return _txtCSVFolderPath; }
        }

        // Public Functions -------------------------------------------------------------------
        public static Page1_MainForm Default
        {
            get
            {
                // Created lazily. The FormClosed hook below clears the field, so the next access
                // after a close builds a fresh form instead of returning a closed one.
                if (_defaultInstance == null)
                {
                    _defaultInstance = new Page1_MainForm();
                    _defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return _defaultInstance;
            }
        }


        public Page1_MainForm()
        {
            //This call is required by the designer.
            InitializeComponent();
            
            //Set the _defaultInstance property to an instance of this class if it is not already set
            if (_defaultInstance == null)
            {
                // A form built directly with new, rather than through Default, becomes the shared
                // instance if none exists yet.
                _defaultInstance = this;
            }
        }

        // System Event Functions ---------------------------------------------------------------------------
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }

        // Form event handlers ---------------------------------------------------------------------------

        public void ButtonExit_Click(object sender, EventArgs e)
        {
            // Use function in GlobalItems class to clean up and exit application
            GlobalItems.FinalExit(true);
            lblTitle.Text = "Base Wizard Project";
        }

        // Move to middle page
        public void ButtonNext_Click(object sender, EventArgs e)
        {
            // Use common function
            JumpToNextPage();
        }

        // Used by both the move next button and the form shown event
        private void JumpToNextPage()
        {
            // The next page takes this window's position and size, so the move looks like one
            // window changing content. Hide is used rather than Close, because closing would raise
            // FormClosed and call FinalExit.
            Page2_SelectHandlers.Default.Show();
            Page2_SelectHandlers.Default.Left = Left;
            Page2_SelectHandlers.Default.Top = Top;
            Page2_SelectHandlers.Default.Width = Width;
            Page2_SelectHandlers.Default.Height = Height;
            Hide();
        }

        public void ButtonAbout_Click(object sender, EventArgs e)
        {
           AboutBox.Default.ShowDialog();
        }

        public void ButtonHelp_Click(Object sender, EventArgs e)
        {
           GlobalItems.OpenHelpFile();
        }

        // -------------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------
        // From Form is Closed event
        public void Page1_MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Final Exit
            GlobalItems.FinalExit(false);
        }

        // From Form Load event
        public void Page1_MainForm_Load(object sender, EventArgs e)
        {
            // If operating in command line mode, hide dialog.
            if (Logger.SuppressPopups)
            {
                // Command-line mode: the form stays hidden, and Shown moves straight on to the
                // next page.
                Visible = false;
            }

            // Check against the minimum version we also support - this tool is only
            // for use on Unity Connection 2.1(1) and up
            if (!GlobalItems.CurrentConnectionServer.IsConnectionVersionAtLeast(2, 1, 0, 0, 0))
            {
                if (Logger.SuppressPopups)
                {
                    Logger.Log(
                        "(error) Connection server attached to is earlier than Unity Connection 2.1(1) and later which is not supported.  Exiting.",
                        true, true, false, false, false, true, false);
                }
                else
                {
                    Logger.Log("This tool only runs on Unity Connection 2.1(1) and later.",
                        true, true, false, false, true, false, false);
                }

                GlobalItems.FinalExit(false);
            }

            // Restore settings
            Left = My.Settings.Default.PosX < 1 ? Left : My.Settings.Default.PosX;
            // A stored value below 1 counts as unsaved and keeps the designer value. A window
            // saved at x or y of 0 therefore also falls back.
            Top = My.Settings.Default.PosY < 1 ? Top : My.Settings.Default.PosY;
            Width = My.Settings.Default.SizeW < 1 ? Width : My.Settings.Default.SizeW;
            Height = My.Settings.Default.SizeH < 1 ? Height : My.Settings.Default.SizeH;

            // If the currently stored CSV folder is empty or does not exist, create a folder in the
            // current application directory and use that path.
            if (My.Settings.Default.CSVFolder.Length == 0 ||
                !System.IO.Directory.Exists(My.Settings.Default.CSVFolder))
            {
                // BaseDirectory ends with a separator, so this gives the install folder followed
                // by "CSV".
                string csvFolderPath = AppDomain.CurrentDomain.BaseDirectory + "CSV";
                if (!Logger.CreateTempFolder(csvFolderPath, false))
                {
                    Logger.Log(
                        "(error) Could not create CSV folder off installation directory - make sure you are running with an account that has rights to create folders or us the 'run as administrator' option if you're in Windows Vista or later.",
                        true, true, false, false, true, true, false);
                    GlobalItems.FinalExit(false);
                }

                // The trailing backslash lets later code append file names directly to the folder
                // path.
                _txtCSVFolderPath.Text = csvFolderPath + "\\";
            }
            else
            {
                _txtCSVFolderPath.Text = My.Settings.Default.CSVFolder;
            }

            // Set up logger basics with some basic information
            Logger.Log("*****************************************", false, true, false, false, false, false, false);
            Logger.Log("Call Handler Data Dump version=" + Application.ProductVersion, false, true, false, false, false, false, false);
            Logger.Log("Connection version=" + GlobalItems.CurrentConnectionServer.UnityVersionString, false, true, false, false, false, false, false);
            Logger.Log("Logged into Connection as: " + GlobalItems.CurrentConnectionServer.DatabaseLoginName, false, true, false, false, false, false, false);
            Logger.Log("*****************************************", false, true, false, false, false, false, false);
            Logger.Log("", false, true, false, false, false, false, false);
            Logger.Log("Search for '(error)' or '(warning)' to look for problems", false, false, true, false, false, false, false);
            Logger.Log("", false, true, false, false, false, false, false);

            // Attach to local database
            if (!ExtendedSettingsAccessDatabaseFunctions.AttachToDatabase(SettingsAccessDatabaseFunctions.OleDbConnection))
            {
                Logger.Log(
                    "(error) attaching extended database functions class to settings.mdb file.  Try reinstalling this application",
                    true, true, false, false, true, true, false);
                GlobalItems.FinalExit(false);
            }


        }

        private void Page1_MainForm_Shown(object sender, EventArgs e)
        {
            // If the suppressPopups variable is set, no popups should be displayed in
            // the output and running in command line mode, so automatically jump to
            // the next page.
            if (Logger.SuppressPopups)
            {
                // Shown fires after Load, so the settings, the CSV path and the database attach
                // are already in place before the jump.
                Visible = false;
                JumpToNextPage();
            }
        }

        private void BrowseForCSVFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            _txtCSVFolderPath.Text = folderBrowserDialog1.SelectedPath;

            // Make sure there's a trailing backslash
            if (!_txtCSVFolderPath.Text.EndsWith("\\"))
            {
                // A drive root such as "C:\" already ends with a backslash, so this check keeps it
                // from becoming "C:\\".
                _txtCSVFolderPath.Text += "\\";
            }
        }
    }
}
