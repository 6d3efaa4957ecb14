// Stand-in for Microsoft.VisualBasic.ApplicationServices (Debian's Mono ships no Microsoft.VisualBasic.dll):
// only the members MyApplication uses.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public enum AuthenticationMode { Windows, ApplicationDefined }

    public enum ShutdownMode { AfterMainFormCloses, AfterAllFormsClose }

    public class WindowsFormsApplicationBase
    {
        public WindowsFormsApplicationBase(AuthenticationMode authenticationMode)
        {
            CommandLineArgs = new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().Skip(1).ToArray());
        }

        public ReadOnlyCollection<string> CommandLineArgs { get; }
        public bool IsSingleInstance { get; set; }
        public bool EnableVisualStyles { get; set; }
        public bool SaveMySettingsOnExit { get; set; }
        public ShutdownMode ShutdownStyle { get; set; }
        public Form MainForm { get; set; }

        protected virtual void OnCreateMainForm()
        {
        }

        /// <summary>
        /// Ignores commandLine and the single-instance, visual-styles and shutdown settings, which
        /// the real class applies.
        /// </summary>
        public void Run(string[] commandLine)
        {
            OnCreateMainForm();
            Application.Run(MainForm);
        }
    }
}
