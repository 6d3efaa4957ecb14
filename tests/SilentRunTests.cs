/*
 * Runs the whole unattended path end to end. The test first saves a handler and item selection and
 * the mail settings through the GUI's database functions. It then starts the built program as a
 * separate mono process with the silent switch, the way a scheduled task would. The mail that
 * process sends is caught by a one-message SMTP listener on the loopback address, and the test
 * decodes the zipped CSV attachment and compares it line by line. The listener has to exist before
 * the settings are saved, because its port goes into them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class SilentRunTests
    {
        [Fact]
        public void SilentRunExportsTheSavedSelectionAndMailsTheCsvThenExits()
        {
            Gui.OpenWizard();
            Gui.TickHandlers("Sales");
            Gui.CheckItems(Items.Display_Name, Items.Greetings_Enabled);
            using (SmtpListener smtp = new SmtpListener())
            {
                Gui.Run(() =>
                {
                    Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveItemsSelectedForOutput(Gui.Server, Page3_SelectOutputItems.Default.chkListItems));
                    Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveHandlersSelectedForOutput(Gui.Server, Page2_SelectHandlers.Default.GridCallHandlers));
                    // The subject carries the %Connection_Server% placeholder, which the run
                    // replaces with the server name, as the Subject check below shows.
                    ExtendedSettingsAccessDatabaseFunctions.SaveEmailNotificationSettings(Gui.Server, "", "", smtp.Port, "Export of %Connection_Server%",
                        "cdd@example.com", "ops@example.com", true, false);
                });

                // as the scheduled task starts it
                string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallHandlerDataDump.exe");
                // The program path is quoted so that a folder with spaces survives, and the switch
                // in brackets names the server whose saved selection is exported.
                using (Process run = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" /Silent=[localhost]") { UseShellExecute = false }))
                {
                    // Waiting up to two minutes, an exit code of 0 marks a run that finished
                    // without error.
                    Assert.True(run.WaitForExit(120000));
                    Assert.Equal(0, run.ExitCode);
                }

                string mail = smtp.Message;
                Assert.Contains("Subject: Export of localhost", mail);
                // The capture takes the base64 body from the blank line after the attachment's
                // file name up to the first character outside the base64 alphabet and line breaks.
                Match zip = Regex.Match(mail, "filename=CallHandlerDataDump_Output_localhost.ZIP\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)");
                using (ZipArchive archive = new ZipArchive(new MemoryStream(Convert.FromBase64String(zip.Groups[1].Value))))
                using (StreamReader csv = new StreamReader(archive.Entries.Single().Open()))
                {
                    // The Greetings_Enabled item expands into five columns, one per greeting. Line
                    // endings are normalised so the comparison does not depend on the platform.
                    Assert.Equal("DisplayName, Greeting_Enabled_Alternate, Greeting_Enabled_Busy, Greeting_Enabled_Holiday, Greeting_Enabled_Internal, Greeting_Enabled_OffHours"
                        + "\r\nSales, 0, 1, 0, 1, 1", csv.ReadToEnd().Trim().Replace(Environment.NewLine, "\r\n"));
                }
            }
        }

        /// <summary>An SMTP server on this machine that takes one message.</summary>
        private sealed class SmtpListener : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system pick a free port, which Port reads back after
            /// Start.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Task<string> _message;

            public SmtpListener()
            {
                _listener.Start();
                // Accepting runs in the background from construction on, so the program can
                // connect at any point after the port is saved.
                _message = Task.Run(() => Receive());
            }

            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            /// <summary>
            /// Waits up to 60 seconds; if no message arrived the result is an empty string, so the
            /// asserts fail instead of blocking.
            /// </summary>
            public string Message => _message.Wait(TimeSpan.FromSeconds(60)) ? _message.Result : "";

            /// <summary>
            /// Plays just enough SMTP for one client: it greets, answers 250 to each command other
            /// than DATA, and stops at QUIT or at the end of the stream.
            /// </summary>
            private string Receive()
            {
                using (TcpClient client = _listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    StringBuilder data = new StringBuilder();
                    writer.WriteLine("220 localhost");
                    for (string line = reader.ReadLine(); line != null && line != "QUIT"; line = reader.ReadLine())
                    {
                        if (line != "DATA")
                        {
                            writer.WriteLine("250 OK");
                            continue;
                        }
                        writer.WriteLine("354 go on");
                        // The body is every line up to the lone dot, and commands and headers sent
                        // before DATA are not kept.
                        for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine())
                            data.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    writer.WriteLine("221 bye");
                    return data.ToString();
                }
            }

            public void Dispose()
            {
                _listener.Stop();
            }
        }
    }
}
