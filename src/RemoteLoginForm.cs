/*
 * Begins the program's run. On load it looks for a silent server name on the command line, starts
 * logging and opens the settings database, exiting if that fails. When shown, it either logs in to
 * the silent server with the login saved for it, or waits for the user to log in. A successful
 * login shows Page1_MainForm at this form's location and hides this one. A login entered by hand
 * that succeeds is saved for later silent runs.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    /// <summary>
    /// The program's main form: logs in to a Connection server, interactively or, with /Silent=[server]
    /// on the command line, with that server's saved login and no window.
    /// </summary>
    public partial class RemoteLoginForm : Form
    {
        private static RemoteLoginForm _defaultInstance;
        /// <summary>
        /// An empty value means an interactive run; the load handler fills it from /Silent=[...],
        /// and it is read when the form is shown.
        /// </summary>
        private string _silentServerName = "";

        public static RemoteLoginForm Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new RemoteLoginForm();
                    _defaultInstance.FormClosed += DefaultInstanceFormClosed;
                }

                return _defaultInstance;
            }
        }

        public RemoteLoginForm()
        {
            InitializeComponent();
            if (_defaultInstance == null)
                _defaultInstance = this;
        }

        private static void DefaultInstanceFormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }

        public void RemoteLoginForm_Load(object sender, EventArgs e)
        {
            // The name is everything between the brackets, and case is ignored, so /silent=[srv1]
            // gives srv1. Empty brackets don't match, and null arguments count as none.
            Match silent = Regex.Match(GlobalItems.CLIArguments ?? "", @"/Silent=\[([^\]]+)\]", RegexOptions.IgnoreCase);
            if (silent.Success)
            {
                // scheduled export: no windows, no message boxes
                Logger.SuppressPopups = true;
                // This is set before logging starts. Page2_SelectHandlers reads SuppressPopups to
                // hide itself and move on without waiting for the user.
                _silentServerName = silent.Groups[1].Value;
                Visible = false;
            }

            Logger.StartLogging();
            if (SettingsAccessDatabaseFunctions.OpenDatabase() == false)
            {
                Logger.Log("(error) opening the settings.mdb file in the installation folder - try reinstalling.", true, true, false, false, true);
                GlobalItems.FinalExit(false);
            }
        }

        private void RemoteLoginForm_Shown(object sender, EventArgs e)
        {
            // An interactive run does nothing here and waits for the Login button.
            if (_silentServerName.Length == 0)
                return;

            Visible = false;
            // The saved login is one that ButtonLogin_Click stored after an earlier successful
            // login by hand.
            if (SettingsAccessDatabaseFunctions.GetServerLogin(_silentServerName, out string loginName, out string password) == false)
            {
                Logger.Log("(error) no saved login for server " + _silentServerName + " - log in to it once interactively. Exiting scheduled export.", true);
                GlobalItems.FinalExit(false);
            }
            else if (LogIn(_silentServerName, loginName, password) == false)
            {
                GlobalItems.FinalExit(false);
            }
        }

        public void ButtonLogin_Click(object sender, EventArgs e)
        {
            // The password is checked untrimmed, so a password of only spaces counts as entered
            // and is passed on as typed.
            if (txtServerName.Text.Trim().Length == 0 || txtLoginName.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                Logger.Log("Enter the server name, login name and password.", false, true, false, false, true);
                return;
            }

            Cursor = Cursors.WaitCursor;
            if (LogIn(txtServerName.Text.Trim(), txtLoginName.Text.Trim(), txtPassword.Text))
            {
                // The login is saved only after it has worked, so a failed login is never saved
                // for silent runs.
                SettingsAccessDatabaseFunctions.SaveServerLogin(txtServerName.Text.Trim(), txtLoginName.Text.Trim(), txtPassword.Text);
            }
            Cursor = Cursors.Default;
        }

        public void ButtonExit_Click(object sender, EventArgs e)
        {
            GlobalItems.FinalExit(false);
        }

        // Log in to the server and go on to the welcome page in this form's place
        private bool LogIn(string pServerName, string pLoginName, string pPassword)
        {
            // Both the silent and the interactive path use this method. On failure it logs the
            // error and leaves this form in place, and the silent path then exits.
            if (GlobalItems.CurrentConnectionServer.LoginDatabase(pServerName, pLoginName, pPassword, out string errorDetails) == false)
            {
                Logger.Log("(error) logging in to " + pServerName + " as " + pLoginName + ": " + errorDetails, true, true, false, false, true);
                return false;
            }

            // Without a Manual start position, Windows Forms ignores Location and places the page
            // itself.
            Page1_MainForm.Default.StartPosition = FormStartPosition.Manual;
            Page1_MainForm.Default.Location = Location;
            Page1_MainForm.Default.Show();
            Hide();
            return true;
        }
    }
}
