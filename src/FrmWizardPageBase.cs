using System;
using System.Windows.Forms;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    /// <summary>
    /// The base of the wizard's pages: a title and a bottom bar with Prev, Next and Exit that
    /// move between the page's FormPrev and FormNext.
    /// </summary>
    public partial class FrmWizardPageBase : Form
    {
        public Form FormPrev { get; set; }
        public Form FormNext { get; set; }

        public FrmWizardPageBase()
        {
            InitializeComponent();
        }

        // Override to check the page's input before moving on to the next page
        public virtual bool OKToProceed()
        {
            return true;
        }

        public virtual void ButtonExit_Click(object sender, EventArgs e)
        {
            GlobalItems.FinalExit(true);
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            if (OKToProceed())
            {
                MoveTo(FormNext);
            }
        }

        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            MoveTo(FormPrev);
        }

        // Show the other page in this page's place and hide this one
        private void MoveTo(Form pPage)
        {
            pPage.Show();
            pPage.Bounds = Bounds;
            Hide();
        }

        private void FrmWizardPageBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalItems.FinalExit(false);
        }
    }
}
