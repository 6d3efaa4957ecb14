/*
 * Checks that the e-mail settings survive a round trip. It fills every field of the e-mail dialog
 * and presses OK, then reads the nine values back through ExtendedSettingsAccessDatabaseFunctions.
 * It also checks that the stored SMTPPassword column does not hold the typed password, then shows
 * the dialog again and expects the typed values in its fields.
 */
using System;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class EmailTests
    {
        [Fact]
        public void EmailDialogStoresWhatWasTypedWithThePasswordEncryptedAndShowsItAgain()
        {
            Gui.OpenWizard();
            Gui.Run(() =>
            {
                FrmEmailConfiguration dialog = FrmEmailConfiguration.Default;
                dialog.Show();
                dialog.txtSmtpServer.Text = "smtp.example.com";
                dialog.numSmtpPort.Value = 587;
                dialog.txtSmtpLogin.Text = "mailer";
                dialog.txtSmtpPassword.Text = "s3cret";
                dialog.txtFromAddress.Text = "cdd@example.com";
                dialog.txtToAddress.Text = "ops@example.com";
                dialog.txtSubject.Text = "Export of %Connection_Server%";
                dialog.chkUseSsl.Checked = true;
                dialog.chkNotificationsEnabled.Checked = true;
                // The OK handler is called directly with a null sender, and the dialog must be
                // hidden afterwards.
                dialog.ButtonOK_Click(null, EventArgs.Empty);
                Assert.False(dialog.Visible);
            });

            Assert.True(ExtendedSettingsAccessDatabaseFunctions.GetEmailNotificationSettings(out string server, out string login,
                out string password, out int port, out string subject, out string from, out string to, out bool enabled, out bool ssl));
            // The password comes back as typed, so the stored value has to decrypt to it; the
            // port, set as a decimal, comes back as the int 587.
            Assert.Equal(("smtp.example.com", "mailer", "s3cret", 587, "Export of %Connection_Server%", "cdd@example.com", "ops@example.com", true, true),
                (server, login, password, port, subject, from, to, enabled, ssl));
            Assert.DoesNotContain("s3cret", Gui.Settings("SELECT SMTPPassword FROM EmailNotification").ToString());

            Gui.Run(() =>
            {
                FrmEmailConfiguration again = FrmEmailConfiguration.Default;
                again.Show();
                // NumericUpDown.Value is a decimal, hence 587m here.
                Assert.Equal(("smtp.example.com", 587m, "s3cret", true), (again.txtSmtpServer.Text, again.numSmtpPort.Value, again.txtSmtpPassword.Text, again.chkUseSsl.Checked));
                again.Close();
            });
        }
    }
}
