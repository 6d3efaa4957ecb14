/*
 * Presents a wizard page where the user ticks which output items go into the CSV export, with a
 * long description shown for the highlighted item. On load it fills the checked list from the
 * items database, then restores the items previously selected for the current database server
 * name. A Select/Deselect all box toggles every entry, and OKToProceed requires at least one
 * ticked item. When popups are suppressed, the page stays hidden, checks the selection itself and
 * moves on to the execute page, or exits the program if loading or the selection fails.
 */
namespace Calranex.Unity.Connection.CallHandlerDataDump

{
    public partial class Page3_SelectOutputItems : FrmWizardPageBase
    {
        #region "Windows Form Designer generated code "
        /// <summary>
        /// Shared page instance returned by Default; the first instance constructed claims it while
        /// it is still null.
        /// </summary>
        private static Page3_SelectOutputItems _defaultInstance;

        public Page3_SelectOutputItems()
        {
            InitializeComponent();
            if (_defaultInstance == null)
                _defaultInstance = this;
        }

        /// <summary>
        /// Lazily creates the shared page; only instances made here get the FormClosed handler that
        /// clears the field, so the next access after closing builds a fresh page.
        /// </summary>
        public static Page3_SelectOutputItems Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new Page3_SelectOutputItems();
                    _defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(DefaultInstanceFormClosed);
                }

                return _defaultInstance;
            }
        }


        private static void DefaultInstanceFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }
        #endregion
        private void Page3_SelectOutputItems_Load(object sender, System.EventArgs e)
        {
            // In unattended runs the page must never appear, so it is hidden before any other
            // setup.
            if (Calranex.Utility.Logger.SuppressPopups)
                Visible = false;

            // Places this page between the handler selection page and the execute page for the
            // Previous and Next buttons.
            FormPrev = Page2_SelectHandlers.Default;
            FormNext = Page4_Execute.Default;
            buttonPrevious.Enabled = true;
            buttonNext.Enabled = true;

            ReloadData();



            labelTitle.Text = "Select Output Items";

            // Runs after ReloadData has filled the list and restores the earlier choices for this
            // server; a failure is only logged in interactive mode but ends an unattended export.
            if (ExtendedSettingsAccessDatabaseFunctions.LoadItemsSelectedForOutput(GlobalItems.CurrentConnectionServer.DatabaseServerName, chkListItems) == false)
            {
                Calranex.Utility.Logger.Log("(error) loading previous settings for this server name in Pagd3_SelectedOutputItems_Load", true, true, false, false, false, false, false);

                if (Calranex.Utility.Logger.SuppressPopups)
                {
                    Calranex.Utility.Logger.Log("(error) loading previous settings for this server name from the settings.mdb database, exiting scheduled export.", true, true, false, false, false, true, false);
                    GlobalItems.FinalExit(false);
                }
            }
        }


        private void Page3_SelectOutputItems_Shown(System.Object sender, System.EventArgs e)
        {
            if (Calranex.Utility.Logger.SuppressPopups)
            {
                Visible = false;

                // With no user present, an empty selection cannot be corrected, so the export
                // exits instead.
                if (OKToProceed() == false)
                {
                    Calranex.Utility.Logger.Log("(error) loading previous settings for this server name from the settings.mdb database, no items selected. Exiting scheduled export.", true, true, false, false, false, true, false);
                    GlobalItems.FinalExit(false);
                }

                // Advances to the execute page automatically, in place of a Next click.
                FormNext.Show();
                Hide();
            }
        }




        private void ReloadData()
        {
            // The list cannot be built without the items database, so failing to open it ends the
            // program.
            if (ItemsSettingsAccessDatabaseFunctions.OpenDatabase() == false)
            {
                Calranex.Utility.Logger.Log("(error) unable to open the items.mdb in the installation folder for Call Handler Data Dump.  The file may be missing or corrupted, try reinstalling.", true, true, false, false, true, false, false);
                GlobalItems.FinalExit(false);
            }

            ItemsSettingsAccessDatabaseFunctions.PopulateListBoxWithOutputItems(GlobalItems.CurrentConnectionServer, chkListItems);
        }

        public override bool OKToProceed()
        {
            // Counts ticked entries, not the highlighted one; zero blocks the wizard, and the
            // message box is skipped in unattended mode.
            if (chkListItems.CheckedItems.Count < 1)
            {
                if (!Calranex.Utility.Logger.SuppressPopups)
                    System.Windows.Forms.MessageBox.Show("You must select at least one item for output to CSV before continuing.");
                return false;
            }

            return true;
        }

        private void chkLstItems_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            txtDescription.Text = ItemsSettingsAccessDatabaseFunctions.GetLongDescriptionForCurrentItem(chkListItems);
        }

        private void chkSelectDeselect_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Sets every entry to the box's new state, so ticking it with 12 items checks all 12
            // and unticking clears them.
            for (int i = 0; i < chkListItems.Items.Count; i++)
                chkListItems.SetItemChecked(i, chkSelectDeselect.Checked);
        }

        private void _chkListItems_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Runs when the highlighted entry changes and shows that entry's description.
            txtDescription.Text = ItemsSettingsAccessDatabaseFunctions.GetLongDescriptionForCurrentItem(chkListItems);

        }


    }
}
