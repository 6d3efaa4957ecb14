// Stand-in for the maker's Calranex.Utility library (not to be had): the run's log file, written beside the
// program in Logs/, shown in an attached progress box and, when asked, in a message box.
using System;
using System.IO;
using System.Windows.Forms;

namespace Calranex.Utility
{
    public static class Logger
    {
        private static readonly object Lock = new object();
        private static RichTextBox _progressBox;

        public static bool SuppressPopups { get; set; }
        public static bool DebugMode { get; set; }
        public static string ApplicationName => Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        public static string CurrentLogFileName { get; private set; } = "";
        public static string MostRecentLogFileName { get; private set; } = "";
        public static DateTime LoggingStartTime { get; private set; }
        public static int ErrorCount { get; private set; }
        public static int WarningCount { get; private set; }

        public static void StartLogging()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(folder);
            LoggingStartTime = DateTime.Now;
            CurrentLogFileName = Path.Combine(folder, ApplicationName + "_" + LoggingStartTime.ToString("yyyyMMdd_HHmmss_fff") + ".log");
            ErrorCount = 0;
            WarningCount = 0;
        }

        /// <summary>Safe to call more than once: the file stays the most recent log.</summary>
        public static void StopLogging()
        {
            if (CurrentLogFileName.Length > 0)
            {
                MostRecentLogFileName = CurrentLogFileName;
            }
        }

        /// <param name="pSecond">accepted; no caller shows its use</param>
        public static bool CreateTempFolder(string pPath, bool pSecond)
        {
            try
            {
                Directory.CreateDirectory(pPath);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public static void AttachRichTextEditControl(RichTextBox pBox)
        {
            _progressBox = pBox;
        }

        /// <param name="pThird">accepted; no caller shows its use</param>
        /// <param name="pFourth">accepted; no caller shows its use</param>
        /// <param name="pSeventh">accepted; no caller shows its use</param>
        /// <param name="pEighth">accepted; no caller shows its use</param>
        public static void Log(string pMessage, bool pShowInProgressBox, bool pThird = true, bool pFourth = false,
            bool pIsDebug = false, bool pShowMessageBox = false, bool pSeventh = false, bool pEighth = false)
        {
            if (pIsDebug && !DebugMode)
            {
                return;
            }
            lock (Lock)
            {
                if (pMessage.StartsWith("(error)", StringComparison.OrdinalIgnoreCase)) ErrorCount++;
                if (pMessage.StartsWith("(warning)", StringComparison.OrdinalIgnoreCase)) WarningCount++;
                if (CurrentLogFileName.Length > 0)
                {
                    File.AppendAllText(CurrentLogFileName, DateTime.Now.ToString("HH:mm:ss ") + pMessage + Environment.NewLine);
                }
            }
            RichTextBox box = _progressBox;
            if (pShowInProgressBox && box != null && !box.IsDisposed)
            {
                Action append = () => box.AppendText(pMessage + Environment.NewLine);
                if (box.InvokeRequired) box.BeginInvoke(append); else append();
            }
            if (pShowMessageBox && !SuppressPopups)
            {
                MessageBox.Show(pMessage);
            }
        }
    }
}
