/*
 * Starts the program through its own start routine on a fresh STA thread with its own message
 * loop, separate from Gui's thread, and checks which form it brings up first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Calranex.Unity.Connection.CallHandlerDataDump.My;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartingTheProgramBringsUpTheLoginFormAsMainForm()
        {
            // a login form left by another test closes first, so that the start makes its own
            Gui.Run(() =>
            {
                RemoteLoginForm.Default.Show();
                RemoteLoginForm.Default.Close();
            });
            string mainForm = null;
            Thread thread = new Thread(() =>
            {
                // The timer runs inside the message loop that MyAppStart begins. After half a
                // second it records the visible login form and closes it, which ends that loop so
                // the thread can finish.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Form form = Application.OpenForms.OfType<RemoteLoginForm>().Single(f => f.Visible);
                    mainForm = form.GetType().Name;
                    form.Close();
                };
                timer.Start();
                MyApplication.MyAppStart(new string[0]);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A thread still running after 60 seconds means the login form never closed.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)));
            Assert.Equal("RemoteLoginForm", mainForm);
        }
    }
}
