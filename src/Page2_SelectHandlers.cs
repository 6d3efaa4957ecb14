/*
 * A wizard page that lists Connection call handlers for the user to tick for output. Handlers are
 * looked up in the current server's vw_callhandler view, either by a display-name search or by
 * ObjectID, and added to a DataTable bound to the grid. The table is keyed by ObjectID, so each
 * handler appears only once. On load the page sets its Prev and Next pages and asks
 * ExtendedSettingsAccessDatabaseFunctions to restore the handlers chosen earlier for this server.
 * In silent mode it hides itself and goes straight on to the next page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Calranex.UnityConnection.Utilities;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page2_SelectHandlers : FrmWizardPageBase
    {
        /// <summary>
        /// The constructor registers the first page it builds here, so a page created directly and
        /// Default refer to the same form.
        /// </summary>
        private static Page2_SelectHandlers _defaultInstance;

        // the handlers shown in the grid: Selected, ObjectID, DisplayName, Extension
        private readonly DataTable _handlers = new DataTable();

        public Page2_SelectHandlers()
        {
            InitializeComponent();
            // Selected defaults to false, so a new row with no value given starts unticked.
            _handlers.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
            // ObjectID is the primary key. This lets Rows.Find test for a duplicate and makes
            // adding a second row with the same ObjectID throw.
            _handlers.PrimaryKey = new[] { _handlers.Columns.Add("ObjectID") };
            _handlers.Columns.Add("DisplayName");
            _handlers.Columns.Add("Extension");
            GridCallHandlers.DataSource = _handlers;
            if (_defaultInstance == null)
                _defaultInstance = this;
        }

        public static Page2_SelectHandlers Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new Page2_SelectHandlers();
                    _defaultInstance.FormClosed += DefaultInstanceFormClosed;
                }

                return _defaultInstance;
            }
        }

        private static void DefaultInstanceFormClosed(object sender, FormClosedEventArgs e)
        {
            _defaultInstance = null;
        }

        private void Page2_SelectHandlers_Load(object sender, EventArgs e)
        {
            if (Logger.SuppressPopups)
                Visible = false;

            FormPrev = Page1_MainForm.Default;
            FormNext = Page3_SelectOutputItems.Default;
            labelTitle.Text = "Select Call Handlers";

            // A failure here is only logged; the page still opens with whatever rows the grid
            // holds.
            if (ExtendedSettingsAccessDatabaseFunctions.LoadHandlersSelectedForOutput(GlobalItems.CurrentConnectionServer.DatabaseServerName, GridCallHandlers) == false)
            {
                Logger.Log("(error) loading previously selected handlers for this server name in Page2_SelectHandlers_Load", true);
            }
        }

        private void Page2_SelectHandlers_Shown(object sender, EventArgs e)
        {
            // silent processing - on to the output items
            if (Logger.SuppressPopups)
            {
                Visible = false;
                // Shown fires after Load, so FormNext has already been set by this point.
                FormNext.Show();
                Hide();
            }
        }

        // Add the server's call handler with this ObjectID to the grid, unticked, unless it is there already
        public void AddCallHandlerByObjectId(string pObjectId)
        {
            if (_handlers.Rows.Find(pObjectId) != null)
                return;

            // The ? placeholder takes pObjectId; DTMFAccessID fills the Extension column.
            DbFetchResult result = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking("SELECT ObjectID, DisplayName, DTMFAccessID FROM vw_callhandler WHERE ObjectID=?", out DataTable handler, false, pObjectId);
            // A failed query or a missing handler is logged and skipped, so it doesn't stop the
            // rest of a search.
            if (result.Successful == false || handler.Rows.Count == 0)
            {
                Logger.Log("(warning) call handler not found on the server, ObjectID=" + pObjectId + " " + result.ErrorDetails, true);
                return;
            }
            // Only the first matching row is used.
            _handlers.Rows.Add(false, handler.Rows[0]["ObjectID"], handler.Rows[0]["DisplayName"], handler.Rows[0]["DTMFAccessID"]);
        }

        public void RefreshHandlerGridData()
        {
            // Sorting the default view reorders the grid by name without changing the table's own
            // row order.
            _handlers.DefaultView.Sort = "DisplayName";
            GridCallHandlers.Refresh();
        }

        public void SetCheckBoxForAllHandlers(bool pSelected)
        {
            // EndEdit commits any cell still in edit before all rows are set.
            GridCallHandlers.EndEdit();
            foreach (DataRow row in _handlers.Rows)
                row["Selected"] = pSelected;
        }

        // Add the server's call handlers whose display name contains the text typed (all for none)
        public void ButtonFind_Click(object sender, EventArgs e)
        {
            // Both sides are lowered and the text is wrapped in %, so the match ignores case and
            // can fall anywhere in the name: "sales" matches "Main Sales Line". Empty text matches
            // every handler.
            DbFetchResult result = GlobalItems.CurrentConnectionServer.DatabaseFunctions.FillDataTableBlocking("SELECT ObjectID FROM vw_callhandler WHERE LOWER(DisplayName) LIKE ?", out DataTable found, false, "%" + txtFind.Text.ToLowerInvariant() + "%");
            if (result.Successful == false)
            {
                Logger.Log("(error) finding call handlers: " + result.ErrorDetails, true, true, false, false, true);
                return;
            }
            // Each hit is fetched again by its ObjectID, and handlers already in the grid are
            // skipped.
            foreach (DataRow row in found.Rows)
                AddCallHandlerByObjectId(row[0].ToString());
            RefreshHandlerGridData();
        }

        private void ChkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckBoxForAllHandlers(chkSelectAll.Checked);
        }

        // Commit a tick at once, so the grid's value is current when the page moves on
        private void GridCallHandlers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (GridCallHandlers.IsCurrentCellDirty)
                GridCallHandlers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
