/*
 * Reads and lists output-column items from an items.mdb Access database that sits next to the
 * executable, through one shared static OleDb connection. OpenDatabase must succeed before any
 * query method runs; each query method checks the connection state first and logs and returns
 * false or an empty string if it is not open. PopulateListBoxWithOutputItems fills a
 * CheckedListBox with ConnectionItemObject entries filtered by the server's version.
 * GetLongDescriptionForCurrentItem and IsItemIdChecked then read those entries back from the list.
 * CloseDatabase ends the connection's life.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    // ReSharper disable once InconsistentNaming
    public static class ItemsSettingsAccessDatabaseFunctions
    {
        // Define a bit of a class to hold the values of all the different Items
        internal class ConnectionItemObject
        {
            /// <summary>
            /// Immutable after construction: DisplayName comes from ShortDescription, Id from the
            /// Items table's ID column, and HeaderString from ColumnName.
            /// </summary>
            public string DisplayName { get; private set; }
            public int Id { get; private set; }
            public string HeaderString { get; private set; }
        
            public ConnectionItemObject(string pDisplayName, int pId, string pHeader)
            {
                DisplayName = pDisplayName;
                Id = pId;
                HeaderString = pHeader;
            }

            // Display the Name on the checklistbox
            public override string ToString()
            {
                // CheckedListBox shows each entry through ToString, so the user sees only the
                // short description while Id and HeaderString ride along.
                return DisplayName;
            }
        }

        // Keep this private to this class
        private static readonly OleDbConnection ItemsMdbConnection = new OleDbConnection();
        
        // ------------------------------------------------------------------------------------
        // Open a connection to the items.mdb Access database
        public static bool OpenDatabase()
        {
            // Check whether the database is already open
            if ((ConnectionState.Open == ItemsMdbConnection.State))
            {
                // Returning early on an open connection makes repeated calls harmless and leaves
                // the existing connection string untouched.
                return true;
            }

            // Check for existance of Settings file and bail if it doesn't exist
            if (!File.Exists(Directory.GetParent(Application.ExecutablePath) + @"\items.mdb"))
            {
                // The file must be in the executable's folder: for an executable at
                // C:\Tools\App.exe the path checked is C:\Tools\items.mdb.
                Logger.Log(
                    "(error) Could not find the items.mdb file in the install folder for this application - try reinstalling.",
                    true, true, false, false, true, false, false);
                return false;
            }

            // Connect to the Access database:
            // ReSharper disable once StringLiteralTypo
            ItemsMdbConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                                                  Directory.GetParent(Application.ExecutablePath) + @"\items.mdb";

            // Open connection to database
            try
            {
                // Uses the Jet 4.0 OLE DB provider set in the connection string above; only
                // OleDbException and InvalidOperationException are caught, and each is logged and
                // reported as false.
                ItemsMdbConnection.Open();
            }
            catch (OleDbException x)
            {
                Logger.Log("(error) Failed to open local items MDB file in OpenDatabase with OleDBException:" + x.Message,
                    true, true, false, false, true, false, false);
                return false;
            }
            catch (InvalidOperationException x)
            {
                Logger.Log("(error) Failed to open local items MDB file in OpenDatabase:" + x.Message,
                    true, true, false, false, true, false, false);
                return false;
            }

            // The connection stays open in the static field until CloseDatabase, and every query
            // method reuses it.
            return true;
        }

        // Close a connection to the items.mdb Access database
        public static void  CloseDatabase()
        {
            // Check whether the database is already open
            if ((ConnectionState.Open != ItemsMdbConnection.State))
            {
                // Nothing happens when the connection is not open, so calling this more than once
                // is harmless.
                return;
            }
            
            // Close connection to database
            ItemsMdbConnection.Close();
            // The readonly static field cannot be replaced, so it keeps referring to this closed
            // and disposed connection object.
            ItemsMdbConnection.Dispose();
        }

        // ------------------------------------------------------------------------------------
        // Populate the specified checkedlistbox with the list of columns for the
        // specified version of Connection
        public static bool PopulateListBoxWithOutputItems(ConnectionServer pConnectionServer, CheckedListBox pListBox)
        {
            // Guard repeated in every query method: OpenDatabase must have run successfully first.
            if ((ConnectionState.Open != ItemsMdbConnection.State))
            {
                Logger.Log(
                        "(error) connection to items.mdb Access database not open in PopulateListBoxWithOutputItems in ItemsSettingsAccessDatabaseFunctions",
                        true, true, false, false, true, false, false);
                return false;
            }

            if (pListBox == null)
            {
                Logger.Log(
                    "(error) null reference to a ListBox passed into PopulateListboxWithOutputItems on ItemsSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }

            if (pConnectionServer == null)
            {
                Logger.Log(
                    "(error) null reference to a pConnectionServer passed into PopulateListboxWithOutputItems on ItemsSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }

            // The list is cleared before querying, so on any later failure the box is left empty
            // rather than holding stale items.
            pListBox.Items.Clear();
            
            // Set up command
            using (OleDbCommand myOleDbCommand = new OleDbCommand())
            {
                myOleDbCommand.Connection = ItemsMdbConnection;
                myOleDbCommand.CommandType = CommandType.Text;
                myOleDbCommand.Parameters.AddWithValue("@MinMajor", pConnectionServer.UnityVersionMajor);
                myOleDbCommand.Parameters.AddWithValue("@MinMinor", pConnectionServer.UnityVersionMinor);
                myOleDbCommand.Parameters.AddWithValue("@MinRev", pConnectionServer.UnityVersionRev);
                myOleDbCommand.Parameters.AddWithValue("@CoResOK", true);

                // Keeps items whose minimum version is at or below the server's, comparing major,
                // then minor, then revision. For server 10.5.2, a row with 10.5.3 is excluded,
                // 10.5.2 and 10.4.9 are included, and any row with major 9 is included.
                myOleDbCommand.CommandText = "SELECT * FROM Items WHERE ((MinMajor < @MinMajor) OR (MinMajor = @MinMajor AND MinMinor < @MinMinor) OR (MinMajor = @MinMajor AND MinMinor = @MinMinor AND MinRev <= @MinRev))";
                
                // Logged before the optional CoRes clause and ORDER BY are appended, so the debug
                // line shows only the version filter.
                Logger.Log("[debug] PopulateListBoxWithOutputItems CommandText=" + myOleDbCommand.CommandText,
                    true, false, true, true, false, false, false);

                // Only include the CoRes filter if the server configured is a CoRes server
                if (pConnectionServer.UnityVersionIsCoRes)
                {
                    // The version condition is fully parenthesised, so this clause is ANDed with
                    // the whole version test rather than with its last branch. The fourth
                    // parameter added above is used only by this clause.
                    myOleDbCommand.CommandText += " AND (CoResOK = @CoResOK)";
                }

                myOleDbCommand.CommandText += "  ORDER BY ShortDescription";

                // Read in all the items filtered for the version of Connection we're using and populate
                // the checkedlistbox
                OleDbDataReader items;

                try
                {
                    // Only InvalidOperationException is handled here; other exceptions from
                    // ExecuteReader, such as an OleDbException, reach the caller.
                    items = myOleDbCommand.ExecuteReader();
                }
                catch (InvalidOperationException x)
                {
                    // Stops in an attached debugger before logging, so the failure can be
                    // inspected; without a debugger it just logs and returns false.
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }

                    Logger.Log(
                        "(error) opening Items data in PopulateListBoxWithOutputItems on ItemsSettingsAccessDatabaseFunctions:" +
                        x.Message, true, true, false, false, true, false, false);
                    return false;
                }

                if (items == null)
                {
                    Logger.Log(
                        "(error) null data reader returned when opening Items data in PopulateListBoxWithOutputItems on ItemsSettingsAccessDatabaseFunctions:",
                        true, true, false, false, true, false, false);
                    return false;
                }

                // Rows arrive sorted by ShortDescription, so the list order is alphabetical by
                // display name.
                while (items.Read())
                {
                    // Add the items to the list
                    ConnectionItemObject addItem = new ConnectionItemObject(items[@"ShortDescription"].ToString(), ((int)items[@"ID"]), items[@"ColumnName"].ToString());
                    pListBox.Items.Add(addItem);
                }
                // The reader is disposed only after the loop completes; the command itself is
                // disposed by the enclosing using block.
                items.Dispose();
            }
            return true;
        }

        // ------------------------------------------------------------------------------------
        // Get the description of the specified ItemId from the specified database. BLANK if not found or error.
        public static string GetShortDescriptionForItemId(int pItemId)
        {
            // An empty string is the answer for a closed connection, a query failure and an
            // unknown ID alike, so callers cannot tell these apart from a blank description.
            if ((ConnectionState.Open != ItemsMdbConnection.State))
            {
                Logger.Log(
                        "(error) connection to items.mdb Access database not open in GetShortDescriptionForItemID in ItemsSettingsAccessDatabaseFunctions",
                        true, true, false, false, true, false, false);
                return "";
            }

            // Set up command
            using (OleDbCommand myOleDbCommand = new OleDbCommand())
            {
                myOleDbCommand.Connection = ItemsMdbConnection;
                myOleDbCommand.CommandType = CommandType.Text;
                myOleDbCommand.Parameters.AddWithValue("@ID", pItemId);
                myOleDbCommand.CommandText = "SELECT ShortDescription FROM Items WHERE ID=@ID";

                // Read in all in items matching this ID - expecting just one back
                OleDbDataReader items;

                try
                {
                    items = myOleDbCommand.ExecuteReader();
                }
                catch (InvalidOperationException x)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }

                    Logger.Log(
                        "(error) opening Items data in GetShortDescriptionForItemID on ItemsSettingsAccessDatabaseFunctions:" +
                        x.Message, true, true, false, false, true, false, false);
                    return "";
                }

                // Return whatever is in the Description field
                using (items)
                {
                    if (items != null && items.Read())
                    {
                        // Column 0 is ShortDescription because it is the only column selected.
                        // Only the first matching row is read.
                        return items[0].ToString();
                    }
                }

                return "";
            }
        }

        // ------------------------------------------------------------------------------------
        // Get the longform description of the specified Item
        public static string GetLongDescriptionForCurrentItem(ListBox pListBox)
        {
            // Set up command
            using (OleDbCommand myOleDbCommand = new OleDbCommand())
            {
                // Same open-connection guard as the other query methods, here placed inside the
                // using block; the log text names PopulateListBoxWithOutputItems.
                if ((ConnectionState.Open != ItemsMdbConnection.State))
                {
                    Logger.Log(
                            "(error) connection to items.mdb Access database not open in PopulateListBoxWithOutputItems in ItemsSettingsAccessDatabaseFunctions",
                            true, true, false, false, true, false, false);
                    return "";
                }

                if (pListBox == null)
                {
                    Logger.Log(
                        "(error) null reference to a ListBox passed into PopulateListboxWithOutputItems on ItemsSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                    return "";
                }

                // Nothing is looked up unless the list has a selection.
                if (pListBox.SelectedItem == null)
                {
                    Logger.Log(
                        "(error) no currently selected item in the ListBox passed into PopulateListboxWithOutputItems on ItemsSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                    return "";
                }

                // The as-cast yields null for entries that are not ConnectionItemObject, which the
                // next check turns into an empty result.
                ConnectionItemObject itemId = pListBox.SelectedItem as ConnectionItemObject;

                if (itemId == null)
                {
                    Logger.Log(
                        "(error) the CheckListBox passed into GetDescriptionForCurrentItem on ItemsSettingsAccessDatabaseFunctions is not populated with ConnectionItemObjects.", true, true, false, false, true, false, false);
                    return "";
                }
                
                myOleDbCommand.Connection = ItemsMdbConnection;
                myOleDbCommand.CommandType = CommandType.Text;
                // The ID is passed as its string form; the item's Id comes from the list entry
                // built in PopulateListBoxWithOutputItems.
                myOleDbCommand.Parameters.AddWithValue("@ID", itemId.Id.ToString() );
                myOleDbCommand.CommandText = "SELECT LongDescription FROM Items WHERE ID=@ID";

                // Read in the long description for the selected item
                OleDbDataReader reader;

                try
                {
                    reader = myOleDbCommand.ExecuteReader();
                }
                catch (InvalidOperationException x)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }

                    Logger.Log(
                        "(error) opening Items data in PopulateListBoxWithOutputItems on ItemsSettingsAccessDatabaseFunctions:" +
                        x.Message, true, true, false, false, true, false, false);
                    return "";
                }

                using (reader)
                {
                    if (reader != null && reader.Read())
                    {
                        // Builds the text as the long description, a blank line, then the column
                        // header. For LongDescription "Greeting text" and header "GreetingText"
                        // the result is "Greeting text", two newlines, then "Column
                        // Header=GreetingText".
                        return reader[0] + Environment.NewLine + Environment.NewLine + "Column Header=" + itemId.HeaderString;
                    }
                }
            }
            // Reached when no row matches the ID.
            return "";
        }

        // ------------------------------------------------------------------------------------
        // Get whether the specified ID is currently checked or not for the specified CheckedListBox
        public static bool IsItemIdChecked(CheckedListBox pCheckedListBox, int pItemId)
        {
            // Needs no database access; it works purely from the entries already placed in the
            // list.
            if (pCheckedListBox == null)
            {
                Logger.Log(
                    "(error) null value for pCheckedListBox passed into IsItemIDChecked on ItemAccessDatabaseFunctions.", true, true, false, false, false, false, false);
                return false;
            }

            for (int i = 0; i < pCheckedListBox.Items.Count; i++)
            {
                // The direct cast throws InvalidCastException if any entry checked before a match
                // is not a ConnectionItemObject. The first entry with a matching Id decides the
                // result.
                if (((ConnectionItemObject)pCheckedListBox.Items[i]).Id == pItemId)
                {
                    return pCheckedListBox.GetItemChecked(i);
                }
            }

            // False covers both an ID that is absent from the list and one that is present but
            // unchecked.
            return false;
        }
        
        // ------------------------------------------------------------------------------------
        // Copy a constant declaration for every item ID to the clipboard
        public static void DumpItemValuesToClipboard()
        {
            // Requires the open connection like the other query methods; on failure nothing is
            // copied and no message box appears.
            if ((ConnectionState.Open != ItemsMdbConnection.State))
            {
                Logger.Log(
                        "(error) connection to items.mdb Access database not open in PopulateListBoxWithOutputItems in ItemsSettingsAccessDatabaseFunctions",
                        true, true, false, false, true, false, false);
                return;
            }

            // Collects one constant declaration per row; the order is whatever order the unsorted
            // query returns.
            string outString = "";
            
            // Set up command
            using (OleDbCommand myOleDbCommand = new OleDbCommand())
            {
                myOleDbCommand.Connection = ItemsMdbConnection;
                myOleDbCommand.CommandType = CommandType.Text;
                myOleDbCommand.CommandText = "SELECT ShortDescription, ID FROM Items";

                // Read in all the items
                OleDbDataReader items;

                try
                {
                    items = myOleDbCommand.ExecuteReader();
                }
                catch (InvalidOperationException x)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }

                    Logger.Log("(error) opening Items data in PopulateListBoxWithOutputItems on ItemsSettingsAccessDatabaseFunctions:" +
                        x.Message, true, true, false, false, true, false, false);
                    return;
                }

                if (items == null)
                {
                    Logger.Log("(error) empty data reader fetching Items data in PopulateListBoxWithOutputItems on ItemsSettingsAccessDatabaseFunctions:",
                        true, true, false, false, true, false, false);
                    return;
                }

                while (items.Read())
                {
                    // Add the items to the list
                    try
                    {
                        // Turns the description into an identifier-like name: spaces, slashes and
                        // dots become underscores, and parentheses and square brackets are
                        // removed. For "Alt Greeting (Busy)" this gives "Alt_Greeting_Busy".
                        string colName = items["ShortDescription"].ToString().Replace(" ", "_")
                            .Replace("(", "").Replace(")", "")
                            .Replace("/", "_").Replace(".", "_").Replace("[", "").Replace("]", "");

                        // Each line is tab-indented and newline-terminated. For ID 12 and the name
                        // above it reads "public const int Alt_Greeting_Busy = 12;".
                        outString += "\tpublic const int " + colName + @" = " + items["ID"] + ";" + "\n";
                    }
                    catch (Exception x)
                    {
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }

                        // A row that fails is logged and skipped, and the loop continues with the
                        // next row.
                        Logger.Log(
                            "(error) sending ID constants to clipboard:" +
                            x.Message, true, true, false, false, true, false, false);
                    }
                }
            }
            
            // Runs after the reader loop regardless of how many rows failed, replacing the
            // clipboard text with whatever lines were built.
            Clipboard.SetText(outString);
            MessageBox.Show(@"Constants copied to clipboard");
        }
    }
}
