// Stand-in for the maker's Calranex.Utility library (not to be had): a text file writer that the export
// uses for its CSV output.
using System;
using System.IO;

namespace Calranex.Utility
{
    public class LoggingEx : IDisposable
    {
        private readonly string _folder;
        private StreamWriter _writer;

        public LoggingEx(string pFolder)
        {
            _folder = pFolder;
        }

        public string CurrentLogFileName { get; private set; } = "";

        /// <param name="pFourth">accepted; no caller shows its use</param>
        public bool StartLogging(string pPrefix, string pServerName, string pExtension, bool pFourth)
        {
            try
            {
                Directory.CreateDirectory(_folder);
                CurrentLogFileName = Path.Combine(_folder.Replace('\\', Path.DirectorySeparatorChar),
                    pPrefix + "_" + pServerName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "." + pExtension);
                _writer = new StreamWriter(CurrentLogFileName, false) { AutoFlush = true };
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }

        /// <param name="pSecond">accepted; no caller shows its use</param>
        /// <param name="pThird">accepted; no caller shows its use</param>
        public void Log(string pLine, bool pSecond, bool pThird)
        {
            _writer?.WriteLine(pLine);
        }

        public void StopLogging()
        {
            _writer?.Dispose();
            _writer = null;
        }

        public void Dispose()
        {
            StopLogging();
        }
    }
}
