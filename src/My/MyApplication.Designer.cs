namespace Calranex.Unity.Connection.CallHandlerDataDump.My {
    using System;
    
    public class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        
        /// <summary>
        /// The application processing starts with this sub.
        /// </summary>
        [System.STAThreadAttribute()]
        static void Main(string[] args)
        {
            MyAppStart(args);
        }

        public static void MyAppStart(string[] args)
        {
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                MyApplication _app = new MyApplication();
                _app.Run(args);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to start application:" + ex);
            }
        }

        public MyApplication() : 
                base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            try
            {
                GlobalItems.CLIArguments = "";
                //Read any passed arguments
                for (int i = 0; i < this.CommandLineArgs.Count; i++)
                    GlobalItems.CLIArguments = GlobalItems.CLIArguments + this.CommandLineArgs[i] + " ";

                this.IsSingleInstance = true;
                this.EnableVisualStyles = true;
                this.SaveMySettingsOnExit = true;
                ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterAllFormsClose;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed in Myapplication startup:" + ex);
            }
        }
        
        protected override void OnCreateMainForm()
        {
            try
            {
                this.MainForm = RemoteLoginForm.Default;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed in OnCreateMainForm:" + ex);
            }
        }
    }
}
