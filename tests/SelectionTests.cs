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
                page.ButtonFind_Click(null, EventArgs.Empty);
                DataGridViewRow[] support = page.GridCallHandlers.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["DisplayName"].Value.Equals("Support")).ToArray();
                Assert.Single(support);
                page.SetCheckBoxForAllHandlers(false);
                support[0].Cells["Selected"].Value = true;

                Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveHandlersSelectedForOutput(Gui.Server, page.GridCallHandlers));
                Assert.Equal(1, ExtendedSettingsAccessDatabaseFunctions.GetSelectedHandlerCount(Gui.Server));
                Assert.Equal("c0000000-0000-0000-0000-000000000003", Gui.Settings("SELECT ObjectID FROM SelectedHandlers"));
            });
        }

        [Fact]
        public void OutputItemsAreFilteredByTheServersVersion()
        {
            Gui.OpenWizard();
            int Count(int pMajor, int pMinor, int pRev)
            {
                CheckedListBox list = new CheckedListBox();
                Assert.True(ItemsSettingsAccessDatabaseFunctions.PopulateListBoxWithOutputItems(new ConnectionServer { UnityVersionMajor = pMajor, UnityVersionMinor = pMinor, UnityVersionRev = pRev }, list));
                return list.Items.Count;
            }
            Assert.Equal(29, Count(12, 5, 1));
            Assert.Equal(28, Count(8, 5, 0));
            Assert.Equal(27, Count(7, 0, 1));
            Assert.Equal(0, Count(2, 0, 9));
        }

        [Fact]
        public void CheckedItemsAreSavedAndCheckedAgainForTheServer()
        {
            Gui.OpenWizard();
            Gui.CheckItems(Items.Owners, Items.Extension);
            Gui.Run(() =>
            {
                Assert.True(ExtendedSettingsAccessDatabaseFunctions.SaveItemsSelectedForOutput(Gui.Server, Page3_SelectOutputItems.Default.chkListItems));
                CheckedListBox list = new CheckedListBox();
                ItemsSettingsAccessDatabaseFunctions.PopulateListBoxWithOutputItems(GlobalItems.CurrentConnectionServer, list);
                Assert.True(ExtendedSettingsAccessDatabaseFunctions.LoadItemsSelectedForOutput(Gui.Server, list));
                Assert.Equal(2, list.CheckedItems.Count);
                Assert.True(ItemsSettingsAccessDatabaseFunctions.IsItemIdChecked(list, Items.Owners));
                Assert.False(ItemsSettingsAccessDatabaseFunctions.IsItemIdChecked(list, Items.Language));
            });
        }

        [Fact]
        public void ItemCatalogueCallsAnswerFromItemsMdb()
        {
            Gui.OpenWizard();
            string expected = string.Concat(typeof(Items).GetFields().OrderBy(f => (int)f.GetValue(null))
                .Select(f => "\tpublic const int " + f.Name + " = " + f.GetValue(null) + ";\n"));
            Gui.Dialogs.Clear();
            Gui.Run(() =>
            {
                Assert.Equal("Greeting WAV Files", ItemsSettingsAccessDatabaseFunctions.GetShortDescriptionForItemId(Items.Greeting_WAV_Files));
                ItemsSettingsAccessDatabaseFunctions.DumpItemValuesToClipboard();
                Assert.Equal(expected, Clipboard.GetText());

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
