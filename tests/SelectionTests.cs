/*
 * Covers the handler and output-item pages and the settings and items database functions behind
 * them. Each test calls OpenWizard first so that the shared page instances exist and are loaded.
 * Saved results are checked twice: once through the program's own load and count functions, and
 * once by querying the .mdb files directly with Gui.Settings. Any test that changes items.mdb or
 * the static Logger flag restores it in a finally block, because later tests share that state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Calranex.Utility;
using Xunit;

namespace Calranex.Unity.Connection.CallHandlerDataDump.Tests
{
    public class SelectionTests
    {
        [Fact]
        public void HandlersFoundAndTickedOnPage2AreSavedForTheServer()
        {
            Gui.OpenWizard();
            Gui.Run(() =>
            {
                Page2_SelectHandlers page = Page2_SelectHandlers.Default;
                page.txtFind.Text = "SUP";
                page.ButtonFind_Click(null, EventArgs.Empty);
                // Find runs twice with the same text, and the single Support row asserted next
                // shows that a repeated search replaces the rows rather than adding them.
                page.ButtonFind_Click(null, EventArgs.Empty);
                DataGridViewRow[] support = page.GridCallHandlers.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["DisplayName"].Value.Equals("Support")).ToArray();
                Assert.Single(support);
                // Every row is unticked first, so the save stores Support alone and the count is
                // 1.
                page.SetCheckBoxForAllHandlers(false);
                support[0].Cells["Selected"].Value = true;

                Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveHandlersSelectedForOutput(Gui.Server, page.GridCallHandlers));
                Assert.Equal(1, ExtendedSettingsAccessDatabaseFunctions.GetSelectedHandlerCount(Gui.Server));
                // ExecuteScalar gives the first column of the first row, and with one row saved
                // that is Support's object ID.
                Assert.Equal("c0000000-0000-0000-0000-000000000003", Gui.Settings("SELECT ObjectID FROM SelectedHandlers"));

                // the same handler saved for the cluster's other server breaks the key: refused, not thrown
                Assert.False(ExtendedSettingsAccessDatabaseFunctions.SaveHandlersSelectedForOutput("127.0.0.1", page.GridCallHandlers));
                Assert.Equal(1, ExtendedSettingsAccessDatabaseFunctions.GetSelectedHandlerCount(Gui.Server));
            });
        }

        [Fact]
        public void OutputItemsAreFilteredByTheServersVersion()
        {
            Gui.OpenWizard();
            // Count builds a throwaway list from a ConnectionServer with only the version fields
            // set, so the result depends only on the version and the co-resident flag.
            int Count(int pMajor, int pMinor, int pRev, bool pCoRes = false)
            {
                CheckedListBox list = new CheckedListBox();
                Assert.True(ItemsSettingsAccessDatabaseFunctions.PopulateListBoxWithOutputItems(new ConnectionServer { UnityVersionMajor = pMajor, UnityVersionMinor = pMinor, UnityVersionRev = pRev, UnityVersionIsCoRes = pCoRes }, list));
                return list.Items.Count;
            }
            // Older versions admit fewer items: 29 at 12.5.1, 28 at 8.5.0, 27 at 7.0.1 and none at
            // 2.0.9.
            Assert.Equal(29, Count(12, 5, 1));
            Assert.Equal(28, Count(8, 5, 0));
            Assert.Equal(27, Count(7, 0, 1));
            Assert.Equal(0, Count(2, 0, 9));

            // an item not allowed on a co-resident server is left out there, whatever the version
            Gui.Settings("UPDATE Items SET CoResOK = 0 WHERE ID = " + Items.Send_Secure_Message_Setting, "items.mdb");
            try
            {
                // With that one item's CoResOK set to 0, a co-resident server loses exactly that
                // item (29 to 28), while a server that is not co-resident still gets all 29.
                Assert.Equal(28, Count(12, 5, 1, true));
                Assert.Equal(29, Count(12, 5, 1));
            }
            finally
            {
                // items.mdb is shared with every later test, so the flag is put back even when an
                // assert fails.
                Gui.Settings("UPDATE Items SET CoResOK = 1 WHERE ID = " + Items.Send_Secure_Message_Setting, "items.mdb");
            }
        }

        [Fact]
        public void CheckedItemsAreSavedAndCheckedAgainForTheServer()
        {
            Gui.OpenWizard();
            Gui.CheckItems(Items.Owners, Items.Extension);
            Gui.Run(() =>
            {
                Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveItemsSelectedForOutput(Gui.Server, Page3_SelectOutputItems.Default.chkListItems));
                // The list is a fresh one that is populated and then loaded from the settings, so
                // the check shows the saved ticks round-trip rather than reading the page's own
                // boxes.
                CheckedListBox list = new CheckedListBox();
                ItemsSettingsAccessDatabaseFunctions.PopulateListBoxWithOutputItems(GlobalItems.CurrentConnectionServer, list);
                Assert.True(ExtendedSettingsAccessDatabaseFunctions.LoadItemsSelectedForOutput(Gui.Server, list));
                Assert.Equal(2, list.CheckedItems.Count);
                Assert.True(ItemsSettingsAccessDatabaseFunctions.IsItemIdChecked(list, Items.Owners));
                Assert.False(ItemsSettingsAccessDatabaseFunctions.IsItemIdChecked(list, Items.Language));
            });
        }

        [Fact]
        public void NoOutputItemCheckedIsRefusedWithAMessageButNoPopupInASilentRun()
        {
            Gui.OpenWizard();
            // ID 0 is passed rather than no IDs, because an empty list ticks every item; the
            // refusals below show that nothing was ticked.
            Gui.CheckItems(0);
            Gui.Dialogs.Clear();
            Gui.Run(() =>
            {
                // The first refusal pops up its message, and the second, run with popups
                // suppressed, does not, so Dialogs ends with a single entry.
                Assert.False(Page3_SelectOutputItems.Default.OKToProceed());
                Logger.SuppressPopups = true;
                try
                {
                    Assert.False(Page3_SelectOutputItems.Default.OKToProceed());
                }
                finally
                {
                    Logger.SuppressPopups = false;
                }
            });
            Assert.Equal(new[] { "You must select at least one item for output to CSV before continuing." }, Gui.Dialogs);
        }

        [Fact]
        public void ItemCatalogueCallsAnswerFromItemsMdb()
        {
            Gui.OpenWizard();
            // The expected clipboard text is one tab-indented C# constant line per field of Items,
            // sorted by value.
            string expected = string.Concat(typeof(Items).GetFields().OrderBy(f => (int)f.GetValue(null))
                .Select(f => "\tpublic const int " + f.Name + " = " + f.GetValue(null) + ";\n"));
            Gui.Dialogs.Clear();
            Gui.Run(() =>
            {
                Assert.Equal("Greeting WAV Files", ItemsSettingsAccessDatabaseFunctions.GetShortDescriptionForItemId(Items.Greeting_WAV_Files));
                ItemsSettingsAccessDatabaseFunctions.DumpItemValuesToClipboard();
                Assert.Equal(expected, Clipboard.GetText());

                // With the database closed, the lookup returns an empty string and raises the
                // error message checked as the second dialog, and reopening restores normal
                // lookups.
                ItemsSettingsAccessDatabaseFunctions.CloseDatabase();
                Assert.Equal("", ItemsSettingsAccessDatabaseFunctions.GetShortDescriptionForItemId(Items.Owners));
                Assert.True(ItemsSettingsAccessDatabaseFunctions.OpenDatabase());
                Assert.Equal("Owners", ItemsSettingsAccessDatabaseFunctions.GetShortDescriptionForItemId(Items.Owners));
            });
            Assert.Equal("Constants copied to clipboard", Gui.Dialogs[0]);
            Assert.StartsWith("(error) connection to items.mdb Access database not open", Gui.Dialogs[1]);
        }
    }
}
