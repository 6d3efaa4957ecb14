/*
 * Drives the login form and the welcome page on the shared UI thread that Gui sets up, and reads
 * back every message box they raise through Gui.Dialogs. The first test walks through two refused
 * logins and then a good one, and afterwards checks the version read from the connected server.
 * The second test opens the wizard and checks what the welcome page offers.
 */
using System;
using System.IO;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginRefusesAnEmptyFieldAndAWrongPasswordThenReachesTheWelcomePage()
        {
            Gui.Run(() =>
            {
                RemoteLoginForm login = RemoteLoginForm.Default;
                // The welcome page is hidden first because another test may have left it shown,
                // and the Visible checks below must reflect only this login.
                Page1_MainForm.Default.Hide();
                login.Show();
                login.txtServerName.Text = Gui.Server;
                login.txtLoginName.Text = Gui.Login;
                // Clearing here means index 0 and index 1 below are the two refusals from this
                // test.
                Gui.Dialogs.Clear();

                login.txtPassword.Text = "";
                // The click returns only after Gui's timer answers the message box, because the
                // modal loop keeps pumping the UI thread.
                login.ButtonLogin_Click(null, EventArgs.Empty);
                login.txtPassword.Text = "wrong";
                login.ButtonLogin_Click(null, EventArgs.Empty);
                Assert.False(Page1_MainForm.Default.Visible);
                Assert.Equal("Enter the server name, login name and password.", Gui.Dialogs[0]);
                Assert.Contains("password authentication failed", Gui.Dialogs[1]);

                login.txtPassword.Text = Gui.Password;
                login.ButtonLogin_Click(null, EventArgs.Empty);
                Assert.True(Page1_MainForm.Default.Visible);
                Assert.False(login.Visible);
            });
            // This is checked after Run returns: exactly two messages means the good login raised
            // none.
            Assert.Equal(2, Gui.Dialogs.Count);
            // The version is at least the first value but not the one above it in the last part,
            // which pins the test server's version between the two.
            Assert.True(GlobalItems.CurrentConnectionServer.IsConnectionVersionAtLeast(12, 5, 1, 10000, 12));
            Assert.False(GlobalItems.CurrentConnectionServer.IsConnectionVersionAtLeast(12, 5, 1, 10000, 13));
            Assert.False(GlobalItems.CurrentConnectionServer.IsConnectionVersionAtLeast(14, 0, 0, 0, 0));
        }

        [Fact]
        public void WelcomePageOffersTheCsvFolderBesideTheProgramAboutAndTheHelpPage()
        {
            Gui.OpenWizard();
            Gui.Dialogs.Clear();
            string folder = Gui.Run(() =>
            {
                Page1_MainForm.Default.ButtonAbout_Click(null, EventArgs.Empty);
                return Page1_MainForm.Default.TxtCSVFolderPath.Text;
            });
            Assert.Equal(new[] { "AboutBox" }, Gui.Dialogs);
            // The folder path ends in a backslash, so it is trimmed before the existence check.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "CSV\\", folder);
            Assert.True(Directory.Exists(folder.TrimEnd('\\')));
            Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Help/CallHandlerDataDump.htm"));
        }
    }
}
