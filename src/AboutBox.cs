/*
 * Shows the About dialog, filling its labels from the application's product name and version.
 * Default keeps one shared instance, built on first use and dropped when that form closes, so the
 * next call to Default builds a fresh dialog.
 */
using System;
using System.Windows.Forms;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class AboutBox : Form
    {
        private static AboutBox _defaultInstance;

        public static AboutBox Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new AboutBox();
                    _defaultInstance.FormClosed += DefaultInstanceFormClosed;
                }

                return _defaultInstance;
            }
        }

        public AboutBox()
        {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private static void DefaultInstanceFormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }
    }
}
