using System;
using System.Security;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    /// <summary>
    /// The GlobalItems class is a class full of static global utility
    /// functions that are used throughout the application
    /// </summary>
    /// 

    public static class GlobalItems
    {
        #region Internal Members
        internal static ConnectionServer CurrentConnectionServer = new ConnectionServer();
        internal static string CLIArguments { get; set; }
        /// <summary>
        /// Santize the global environment at exit: stop logging cleanly, so we don't
        /// lose data if we abrupty exit, and close the server database connection
        /// </summary>
        /// <param name="pAskToExit">Should the function ask if you want to exit?  False if the form is already preparing to close,
        /// true otherwise (closed from the file menu).</param>
        internal static void FinalExit(bool pAskToExit)
        {
            if (pAskToExit)
            {
                if (MessageBox.Show("Are you sure you want to exit?", "Exit application?", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            //Stop logging - we can start when the app loads as well if necessary as we're only single instance
            Logger.StopLogging();
            if (CurrentConnectionServer.CxnDbConnection != null)
            {
                CurrentConnectionServer.CxnDbConnection.Close();
                CurrentConnectionServer.CxnDbConnection.Dispose();
            }
            Environment.Exit(0);
        }

        internal static void OpenHelpFile()
        {
            //Open the help file - check for existance first
            string fullPath = Directory.GetParent(Application.ExecutablePath) + @"\Help\CallHandlerDataDump.htm";

            if (File.Exists(fullPath))
            {
                try
                {
                    //start the process
                    System.Diagnostics.Process.Start(fullPath);

                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Error launching help file, file not found: " + fullPath);
                }
                catch (ObjectDisposedException e)
                {
                    MessageBox.Show("Error launching help file, object disposed: " + e.Message);
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    MessageBox.Show("Error launching help file, Win32Exception: " + e.Message);
                }


            }
            else
            {
                MessageBox.Show("Help file not found under install directory");
            }
        }

        #endregion
    }
}
