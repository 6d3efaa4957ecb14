/*
 * Edits the SMTP settings used for notification mail. FrmEmailConfiguration_Load reads them
 * through ExtendedSettingsAccessDatabaseFunctions into the text boxes, port box and check boxes.
 * ButtonOK_Click writes the controls back through the same class and closes the form. Default
 * hands out one shared instance, which is rebuilt after it closes.
 */
using System;
using System.Windows.Forms;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    /// <summary>
    /// The mail sent with the results of a scheduled export: loads the saved settings when it
    /// opens and saves them on OK.
    /// </summary>
    public partial class FrmEmailConfiguration : Form
    {
        private static FrmEmailConfiguration _defaultInstance;

        public static FrmEmailConfiguration Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new FrmEmailConfiguration();
                    _defaultInstance.FormClosed += DefaultInstanceFormClosed;
                }

                return _defaultInstance;
            }
        }

        public FrmEmailConfiguration()
        {
            InitializeComponent();
        }

        private static void DefaultInstanceFormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }

        public void FrmEmailConfiguration_Load(object sender, EventArgs e)
        {
            // If the settings can't be read, every control keeps its designer value.
            if (ExtendedSettingsAccessDatabaseFunctions.GetEmailNotificationSettings(out string smtpServer, out string smtpLogin,
                    out string smtpPassword, out int smtpPort, out string subject, out string fromAddress, out string toAddress,
                    out bool notificationsEnabled, out bool useSsl) == false)
                return;

            txtSmtpServer.Text = smtpServer;
            txtSmtpLogin.Text = smtpLogin;
            txtSmtpPassword.Text = smtpPassword;
            // The stored port is clamped into the up-down's range, since setting Value outside
            // Minimum..Maximum throws; if Minimum were 1, a stored 0 would show as 1.
            numSmtpPort.Value = Math.Max(numSmtpPort.Minimum, Math.Min(numSmtpPort.Maximum, smtpPort));
            txtSubject.Text = subject;
            txtFromAddress.Text = fromAddress;
            txtToAddress.Text = toAddress;
            chkNotificationsEnabled.Checked = notificationsEnabled;
            chkUseSsl.Checked = useSsl;
        }

        public void ButtonOK_Click(object sender, EventArgs e)
        {
            // Server, login and addresses are trimmed, but the password and subject are saved
            // exactly as typed.
            ExtendedSettingsAccessDatabaseFunctions.SaveEmailNotificationSettings(txtSmtpServer.Text.Trim(), txtSmtpLogin.Text.Trim(),
                txtSmtpPassword.Text, (int)numSmtpPort.Value, txtSubject.Text, txtFromAddress.Text.Trim(), txtToAddress.Text.Trim(),
                chkNotificationsEnabled.Checked, chkUseSsl.Checked);
            Close();
        }
    }
}
