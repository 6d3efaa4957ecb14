/*
 * Stores and restores this application's per-server selections and its email notification settings
 * in an Access database reached through OLE DB. A caller must first hand an open OleDbConnection
 * to AttachToDatabase, and every other method rechecks that shared connection, logging and
 * returning false, 0 or nothing when it is missing or closed. Saves delete the rows keyed by the
 * server name (or the whole email table) and then insert the current choice, so a successful save
 * replaces the stored data rather than merging with it. Loads read the rows back into the handler
 * page or a CheckedListBox. OleDbException and InvalidOperationException are caught, logged and
 * turned into return values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Calranex.Utility;

namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    /// <summary>
    /// This class contains helper functions to deal with accessessing the Access
    /// database used by this application to store application settings and monitor saved data.
    /// </summary>
    public static class ExtendedSettingsAccessDatabaseFunctions
    {
        /// <summary>
        /// Shared by every method in the class and set only by AttachToDatabase. The class never
        /// opens, closes or disposes it, so the caller keeps ownership and must keep it open while
        /// these helpers are used.
        /// </summary>
        private static OleDbConnection _accessOleConnection;

        #region Public Members
        /// <summary>
        /// Attach to the Access settings database in order to use it in
        /// this helper object
        /// </summary>
        /// <param name="pAccessOleConnection">The OleDBConnection object used to operate on the Access database - should be open!</param>
        /// <returns>True on success, false on failure</returns>
        public static bool AttachToDatabase(OleDbConnection pAccessOleConnection)
        {
            // The first successful attach wins: later calls return true without looking at the new
            // argument, even if it is null or closed.
            if (_accessOleConnection != null)
            {
                return true;
            }

            // A null or closed connection is refused here, so the field is only ever set to a
            // connection that was open at the time of attaching.
            if (pAccessOleConnection == null)
            {
                Logger.Log("(error) null OleDBConnection object passed to ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }
            if (pAccessOleConnection.State != System.Data.ConnectionState.Open)
            {
                Logger.Log("(error) closed OleDBConnection object passed to ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }
            // Stored as given, not copied, so closing it elsewhere makes every later helper call
            // fail its open-state check.
            _accessOleConnection = pAccessOleConnection;
            return true;
        }

        /// <summary>
        /// Save the currently selected handlers in the main grid for a given server
        /// </summary>
        /// <param name="pServerName">The server name for the record to be saved</param>
        /// <param name="pHandlerGrid">The handler grid from the main window - should always pass a valid grid object.</param>
        /// <returns>True on success, false on failure</returns>
        public static bool SaveHandlersSelectedForOutput(string pServerName, DataGridView pHandlerGrid)
        {
            // Rechecked on every call because the attached connection may have been closed since
            // AttachToDatabase ran.
            if (_accessOleConnection == null || _accessOleConnection.State != ConnectionState.Open)
            {
                Logger.Log("(error) in SaveHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: database connection not open.", true, true, false, false, true, false, false);
                return false;
            }
            string lObjectId;
            // An empty server name would act as the key for both the delete and the inserts, so it
            // is refused before any SQL runs.
            if (string.IsNullOrEmpty(pServerName) || pHandlerGrid == null)
            {
                Logger.Log("(error) invalid params passed to SaveHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }

            // One command object is reused for the delete and every insert, which is why its
            // parameter list is cleared before each insert.
            using (OleDbCommand aCommand = new OleDbCommand())
            {
                aCommand.Connection = _accessOleConnection;
                aCommand.CommandType = CommandType.Text;
                aCommand.Parameters.AddWithValue("@ServerName", pServerName);
                aCommand.CommandText = "DELETE FROM SelectedHandlers WHERE ServerName=@ServerName";

                //first purge existing entries for this server
                try
                {
                    // The OLE DB provider binds parameters by position, so the single value added
                    // above fills the one placeholder whatever it is named.
                    aCommand.ExecuteNonQuery();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    // A failed purge is only logged and the inserts still run, so old rows for
                    // this server may remain and a later insert can collide with them.
                    Logger.Log("(error) deleting server settings from settings.mdb database in SaveHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: " + e.Message, true, true, false, false, true, false, false);
                }

                //now insert the data - one row per selected handler with the server name and the handler's ObjectId
                aCommand.CommandText = "INSERT INTO SelectedHandlers (ServerName,ObjectID) VALUES (?,?)";
                // Only rows whose selected cell holds boolean true are written; an unchecked grid
                // still purges the server's rows and inserts nothing, and the method returns true.
                foreach (DataGridViewRow row in pHandlerGrid.Rows)
                {
                    if (row.Cells["selected"].Value.Equals(true))
                    {
                        //ObjectId is the primary key for this column, because its used for TargetHandlerObjectId of call routing rules
                        //so it should be unique - since we're deleting all the entries with the given server name above, this shouldn't
                        //cause errors to be thrown
                        lObjectId = row.Cells["ObjectID"].Value.ToString();
                        // Clearing matters on the first pass too: the @ServerName parameter from
                        // the delete is still in the collection, and without it there would be
                        // three values for two placeholders.
                        aCommand.Parameters.Clear();
                        //because the Access OleDb Provider doesn't support named parameters and just throws them away
                        //giving parameter count mismatches - these have to be in the order they appear in the statement above
                        aCommand.Parameters.AddWithValue("ServerName", pServerName);
                        aCommand.Parameters.AddWithValue("ObjectId", lObjectId);

                        // An insert failure stops the loop and returns false. Rows already
                        // inserted for this server stay in the table, because the delete and the
                        // inserts are not wrapped in a transaction.
                        try
                        {
                            aCommand.ExecuteNonQuery();
                        }
                        catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                        {
                            Logger.Log("(error) adding handler to settings.MDB in SaveHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions:" + e.Message, true, true, false, false, true, false, false);
                            return false;
                        }
                    }
                }
            }
            // True means the delete either succeeded or failed and was logged, and every selected
            // row was inserted.
            return true;
        }

        /// <summary>
        /// Method to load any saved handler data from the database and load it into the handler grid
        /// </summary>
        /// <param name="pServerName">The server name to find saved handlers to retreive for</param>
        /// <param name="pHandlerGrid">The grid to load the data into</param>
        /// <returns>True on success, false on failure</returns>
        public static bool LoadHandlersSelectedForOutput(string pServerName, DataGridView pHandlerGrid)
        {
            // Both guards run inside the using block, so the command is disposed on the early
            // returns as well.
            using (OleDbCommand selectCommand = new OleDbCommand())
            {
                if (_accessOleConnection == null || _accessOleConnection.State != ConnectionState.Open)
                {
                    Logger.Log("(error) in LoadHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: database connection not open.", true, true, false, false, true, false, false);
                    return false;
                }
                if (string.IsNullOrEmpty(pServerName) || pHandlerGrid == null)
                {
                    Logger.Log("(error) invalid params passed to LoadHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                    return false;
                }
                selectCommand.Connection = _accessOleConnection;
                selectCommand.CommandType = CommandType.Text;
                // The single value fills the one placeholder by position, as in the save method
                // above.
                selectCommand.Parameters.AddWithValue("@ServerName", pServerName);
                selectCommand.CommandText = "SELECT ObjectID FROM SelectedHandlers WHERE ServerName=@ServerName";

                OleDbDataReader reader;
                try
                {
                    reader = selectCommand.ExecuteReader();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log("(error) fetching settings for server in LoadHandlersSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions:" + e.Message, true, true, false, false, true, false, false);
                    return false;
                }

                // Each stored ObjectID is handed to the handler page by string. The grid argument
                // is only null-checked; the handler page is what gets filled.
                while (reader != null && reader.Read())
                {
                    Page2_SelectHandlers.Default.AddCallHandlerByObjectId(reader[0].ToString());
                }
                // These run even when no rows came back, so the grid is refreshed and every
                // handler in it is checked whether or not anything was added.
                Page2_SelectHandlers.Default.RefreshHandlerGridData();
                Page2_SelectHandlers.Default.SetCheckBoxForAllHandlers(true);
                // The reader is closed only on this path, after the loop, so the connection is
                // free for the next command once the method returns.
                if (reader != null) reader.Dispose();
                return true;
            }
        }

        /// <summary>
        /// Save the selected items in a given server/selected server configuration
        /// </summary>
        /// <param name="pServerName">The server name where you fetched oall the selected settings</param>
        /// <param name="pCheckedListBox">The checkedlist object to query</param>
        /// <returns>True on success, false on failure</returns>
        public static bool SaveItemsSelectedForOutput(string pServerName, CheckedListBox pCheckedListBox)
        {
            // The connection and the arguments are checked before any id list is built or any SQL
            // runs.
            if (_accessOleConnection == null || _accessOleConnection.State != ConnectionState.Open)
            {
                Logger.Log("(error) in SaveItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: database connection not open.", true, true, false, false, true, false, false);
                return false;
            }
            if (string.IsNullOrEmpty(pServerName) || pCheckedListBox == null)
            {
                Logger.Log("(error) invalid params passed to SaveItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                return false;
            }
            ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject checkedItem;
            // Every checked item is cast to ConnectionItemObject, so the list box must hold only
            // that type. For checked ids 3, 7 and 12 the loop builds "3,7,12," and the trim below
            // leaves "3,7,12".
            string lSelectedIdList = "";
            for (int i = 0; i < pCheckedListBox.CheckedItems.Count; i++)
            {
                checkedItem = (ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject)pCheckedListBox.CheckedItems[i];
                lSelectedIdList += checkedItem.Id.ToString() + ",";
            }
            //trim the last comma off if not empty
            if (lSelectedIdList.Length > 0)
            {
                // With nothing checked the string stays empty and an empty list is still saved,
                // which LoadItemsSelectedForOutput reads back as one unparsable piece.
                lSelectedIdList = lSelectedIdList.Substring(0, lSelectedIdList.Length - 1);
            }

            using (OleDbCommand aCommand = new OleDbCommand())
            {
                aCommand.Connection = _accessOleConnection;
                aCommand.CommandType = CommandType.Text;
                // The whole selection is one row per server, so deleting by server name is what
                // keeps the insert below from adding a second row.
                aCommand.Parameters.AddWithValue("@ServerName", pServerName);
                aCommand.CommandText = "DELETE FROM SelectedSettings WHERE ServerName=@ServerName";

                //first purge existing entries for this server
                try
                {
                    aCommand.ExecuteNonQuery();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log("(error) deleting server settings from settings.mdb database in SaveItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: " + e.Message, true, true, false, false, true, false, false);
                }

                //now insert the row containing the desired data
                int i;
                // It starts at 0 so that a caught insert failure leaves it at 0 and the method
                // reports false.
                i = 0;
                // The delete's @ServerName parameter must be removed first, or the two-placeholder
                // insert would receive three values.
                aCommand.Parameters.Clear();
                aCommand.CommandText = "INSERT INTO SelectedSettings (ServerName,SelectedSettingIDs) VALUES (?,?)";
                aCommand.Parameters.AddWithValue("ServerName", pServerName);
                // The values are added in the same order as the column list, because the provider
                // binds them by position.
                aCommand.Parameters.AddWithValue("SelectedSettingIDs", lSelectedIdList);

                try
                {
                    // ExecuteNonQuery returns the number of rows affected. The method returns true
                    // only when this is exactly 1, so both a thrown error and an unexpected count
                    // give false.
                    i = aCommand.ExecuteNonQuery();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log("(error) inserting selected settings into settings.mdb database in SaveItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: " + e.Message, true, true, false, false, true, false, false);
                }
                //sanity checking, make sure that 1 row was inserted, as expected
                return (i == 1);
            }
        }

        /// <summary>
        /// Retreive any saved items selected for output for a given server/selected server configuration
        /// </summary>
        /// <param name="pServerName">The server name where you fetched oall the selected settings</param>
        /// <param name="pCheckedListBox">The checkedlist object to query</param>
        /// <returns>True on success, false on failure</returns>
        public static bool LoadItemsSelectedForOutput(string pServerName, CheckedListBox pCheckedListBox)
        {
            // Loading only checks items and never unchecks them, so anything already checked in
            // the list box stays checked.
            using (OleDbCommand selectCommand = new OleDbCommand())
            {
                if (_accessOleConnection == null || _accessOleConnection.State != ConnectionState.Open)
                {
                    Logger.Log("(error) in LoaditemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: database connection not open.", true, true, false, false, true, false, false);
                    return false;
                }
                if (string.IsNullOrEmpty(pServerName) || pCheckedListBox == null)
                {
                    Logger.Log("(error) invalid params passed to LoadItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                    return false;
                }
                selectCommand.Connection = _accessOleConnection;
                selectCommand.CommandType = CommandType.Text;
                selectCommand.Parameters.AddWithValue("@ServerName", pServerName);
                selectCommand.CommandText = "SELECT SelectedSettingIDs FROM SelectedSettings WHERE ServerName=@ServerName";

                OleDbDataReader reader;
                try
                {
                    reader = selectCommand.ExecuteReader();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log("(error) fetching settings for server in LoadItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions:" + e.Message, true, true, false, false, true, false, false);
                    return false;
                }

                // No saved row for this server is not an error: the list box is left untouched and
                // the method returns true.
                if (reader == null || !reader.HasRows)
                {
                    if (reader != null) reader.Dispose();
                    return true;
                }
                // Only the first row is used, which matches the one row per server that
                // SaveItemsSelectedForOutput keeps. Splitting "3,7,12" on commas gives "3", "7"
                // and "12".
                reader.Read();
                //the list of checked items is in row one of whatever was returned
                string[] settings = reader[0].ToString().Split(new char[] { ',' });
                int Id;
                foreach (string s in settings)
                {
                    // A piece that is not an integer, such as the single empty piece from a saved
                    // empty list, is logged and skipped rather than failing the load.
                    if (!Int32.TryParse(s, out Id))
                    {
                        Logger.Log("(error) invalid item data encountered in LoadItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions:" + s, true, true, false, false, false, false, false);
                        continue;
                    }
                    // A linear search over all items, with each one cast to ConnectionItemObject,
                    // so the list must hold only that type; ids with no matching item are silently
                    // ignored.
                    for (int i = 0; i < pCheckedListBox.Items.Count; i++)
                    {
                        if (((ItemsSettingsAccessDatabaseFunctions.ConnectionItemObject)pCheckedListBox.Items[i]).Id == Id)
                        {
                            // The break stops at the first item with this id, so if two items
                            // share an id only the earlier one is checked.
                            pCheckedListBox.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
                reader.Dispose();
            }
            // Reached both after a normal load and after leaving the using block, so any stored
            // ids that were skipped still give true.
            return true;
        }

        /// <summary>
        /// Callthis after using LoadHandlersSelectedForOutput() to determine how many
        /// handlers were saved in this app's settings database
        /// </summary>
        /// <param name="pServerName">The server name for which to fetch a handler count</param>
        /// <returns>An integer>0 if successful, integer=0 on failure or no handlers </returns>
        public static int GetSelectedHandlerCount(string pServerName)
        {
            // A result of 0 means either that the server has no saved handlers or that something
            // failed; the log is the only way to tell them apart.
            using (OleDbCommand selectCommand = new OleDbCommand())
            {
                if (_accessOleConnection == null || _accessOleConnection.State != ConnectionState.Open)
                {
                    Logger.Log("(error) in GetSelectedHandlerCount on ExtendedSettingsAccessDatabaseFunctions: database connection not open.", true, true, false, false, true, false, false);
                    return 0;
                }
                if (string.IsNullOrEmpty(pServerName))
                {
                    Logger.Log("(error) invalid params passed to GetSelectedHandlerCount on ExtendedSettingsAccessDatabaseFunctions", true, true, false, false, true, false, false);
                    return 0;
                }
                selectCommand.Connection = _accessOleConnection;
                selectCommand.CommandType = CommandType.Text;
                selectCommand.Parameters.AddWithValue("@ServerName", pServerName);
                selectCommand.CommandText = "SELECT Count(*) FROM SelectedHandlers WHERE ServerName=@ServerName";

                int count;
                try
                {
                    // The cast assumes Access returns Count(*) as a 32-bit integer; a null or a
                    // different boxed type would throw an exception that this filter does not
                    // catch.
                    count = (int)(selectCommand.ExecuteScalar());
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log("(error) fetching settings for server in GetSelectedHandlerCount on ExtendedSettingsAccessDatabaseFunctions:" + e.Message, true, true, false, false, true, false, false);
                    return 0;
                }
                return count;
            }
        }


        /// <summary>
        /// Returns nothing, so callers cannot tell whether the save worked; failures are only
        /// logged.
        /// </summary>
        public static void SaveEmailNotificationSettings(string pSmtpServer, string pSmtpLogin,
                                                    string pSmtpPassword, int pSmtpPort, string pSubject,
                                                    string pFromAddress, string pToAddress,
                                                    bool pNotificationsEnabled, bool pUseSsl)
        {
            // The guard sits inside the using block, so the command is disposed on the early
            // return too.
            using (OleDbCommand lCommand = new OleDbCommand())
            {
                //This table should only ever have 0 or 1 rows
                if (_accessOleConnection == null ||
                    _accessOleConnection.State != ConnectionState.Open)
                {
                    Logger.Log(
                        "(error) in SaveEmailNotificationSettings on ExtendedSettingsAccessDatabaseFunctions: database connection not open.",
                        true, true, false, false, true, false, false);

                    return;
                }
                lCommand.Connection = _accessOleConnection;
                lCommand.CommandType = CommandType.Text;
                //Remove all saved items from the table
                lCommand.CommandText = "DELETE FROM EmailNotification";

                try
                {
                    // Every row is deleted, not just a matching one, which keeps the table at zero
                    // or one row as long as the insert below adds exactly one.
                    lCommand.ExecuteNonQuery();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log(
                        "(error) clearing email notification table in SaveEmailNotificationSettings on ExtendedSettingsAccessDatabaseFunctions:" +
                        e.Message, true, true, false, false, false, false, false);

                    // If the purge fails, no insert is attempted, so the old settings stay in
                    // place rather than gaining a second row.
                    return;
                }

                lCommand.CommandText = "INSERT INTO EmailNotification (SMTPServer, SMTPLogin, SMTPPassword," +
                                       " SMTPPort, Subject, FromAddress,ToAddress,EmailNotificationEnabled,UseSsl)" +
                                       " VALUES (?,?,?,?,?,?,?,?,?)";

                //This is the Default Named Parameter List for all EmailNotification Settings
                lCommand.Parameters.AddWithValue("SMTPServer", pSmtpServer);
                // These nine values must stay in the same order as the INSERT column list, because
                // the provider binds them by position and ignores the names.
                lCommand.Parameters.AddWithValue("SMTPLogin", pSmtpLogin);
                // The password goes through SettingsAccessDatabaseFunctions.Encrypt before
                // storage, and GetEmailNotificationSettings passes the stored text back through
                // Decrypt.
                lCommand.Parameters.AddWithValue("SMTPPassword", SettingsAccessDatabaseFunctions.Encrypt(pSmtpPassword));
                lCommand.Parameters.AddWithValue("SMTPPort",  pSmtpPort);
                lCommand.Parameters.AddWithValue("Subject", pSubject);
                lCommand.Parameters.AddWithValue("FromAddress",  pFromAddress);
                lCommand.Parameters.AddWithValue("ToAddress", pToAddress);
                lCommand.Parameters.AddWithValue("EmailNotificationEnabled", pNotificationsEnabled);
                lCommand.Parameters.AddWithValue("UseSsl", pUseSsl);
                try
                {
                    // If this insert fails after the delete succeeded, the table is left empty and
                    // the getter returns its defaults.
                    lCommand.ExecuteNonQuery();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log(
                        "(error) inserting selected settings into settings.mdb database in SaveItemsSelectedForOutput on ExtendedSettingsAccessDatabaseFunctions: " +
                        e.Message, true, true, false, false, true, false, false);
                }

            }
            return;
        }

        /// <summary>
        /// Returns true with the defaults when the table is empty, and false only when the
        /// connection is unavailable or the query throws.
        /// </summary>
        public static bool GetEmailNotificationSettings(out string pSmtpServer, out string pSmtpLogin, 
                                    out string pSmtpPassword, out int pSmtpPort, out string pSubject, 
                                    out string pFromAddress, out string pToAddress, out bool pNotificationsEnabled, out bool pUseSsl)
        {
            // Out parameters must all be assigned before any return, so the defaults are set first
            // and are what the caller gets on every failure path.
            pSmtpLogin = "";
            pSmtpServer = "";
            pSmtpPassword = "";
            pSmtpPort = 25;
            pSubject = "";
            pFromAddress = "";
            pToAddress = "";
            pNotificationsEnabled = false;
            pUseSsl = false;
            // The connection check comes after the defaults so that even this early false return
            // hands back usable values.
            if (_accessOleConnection == null ||
                _accessOleConnection.State != ConnectionState.Open)
            {
                Logger.Log(
                        "(error) in GetEmailNotificationSettings on ExtendedSettingsAccessDatabaseFunctions: database connection not open.",
                        true, true, false, false, true, false, false);
                return false;
            }

            using (OleDbCommand lCommand = new OleDbCommand())
            {
                lCommand.Connection = _accessOleConnection;
                lCommand.CommandType = CommandType.Text;
                // Columns are read by name below, so the order of columns in the table does not
                // matter.
                lCommand.CommandText = "SELECT * FROM EmailNotification";
                OleDbDataReader reader;
                try
                {
                    reader = lCommand.ExecuteReader();
                }
                catch (Exception e) when (e is InvalidOperationException || e is OleDbException)
                {
                    Logger.Log(
                        "(error) fetching email notification data in GetEmailNotificationSettings on ExtendedSettingsAccessDatabaseFunctions:" +
                        e.Message, true, true, false, false, false, false, false);
                    return false;
                }
                //If we didn't get a queryable object then return false;
                if (reader == null)
                {
                    // Returning false here skips the field reads, and the caller keeps the
                    // defaults.
                    return false;
                }
                // Only the first row is read, which is the only row SaveEmailNotificationSettings
                // leaves behind.
                if (reader.Read())
                {
                    pSmtpServer =  reader["SMTPServer"].ToString();
                    pSmtpLogin =  reader["SMTPLogin"].ToString();
                    // Decrypt reverses the Encrypt used when saving, so the caller receives the
                    // password as it was passed to the save method.
                    pSmtpPassword = SettingsAccessDatabaseFunctions.Decrypt(reader["SMTPPassword"].ToString());

                    pSubject =  reader["Subject"].ToString();
                    pFromAddress =  reader["FromAddress"].ToString();
                    pToAddress = reader["ToAddress"].ToString();
                    // The port is read through its string form, so a stored number such as 587
                    // parses back to 587, while a null or non-numeric value falls back to 25 with
                    // a warning.
                    if (!Int32.TryParse(reader["SMTPPort"].ToString(), out pSmtpPort))
                    {
                        pSmtpPort = 25;
                        Logger.Log("(warning) integer conversion failed for SMTPPort field in GetEmailNotificationSettings on ExtendedAccessDatabseFunctions - defaulting to 25.", true, true, false, false, false, false, false);
                    }
                    
                    // Boolean.TryParse accepts only text such as "True" or "False" in any letter
                    // case. If the column comes back as a bool, its ToString gives exactly that
                    // text.
                    if (!Boolean.TryParse(reader["EmailNotificationEnabled"].ToString(), out pNotificationsEnabled))
                    {
                        pNotificationsEnabled = false;
                        Logger.Log("(warning) boolean conversion failed for EmailNoltificationEnabled field in GetEmailNotificationSettings on ExtendedAccessDatabseFunctions - defaulting to false", true, true, false, false, false, false, false);
                    }

                    // The name differs in case from the UseSsl column in the insert. The data
                    // reader's name lookup falls back to a case-insensitive match, so both refer
                    // to the same column.
                    if (!Boolean.TryParse(reader["UseSSL"].ToString(), out pUseSsl))
                    {
                        pUseSsl = false;
                        Logger.Log("(warning) boolean conversion failed for UseSSL field in GetEmailNotificationSettings on ExtendedAccessDatabseFunctions - defaulting to false", true, true, false, false, false, false, false);
                    }
                }

                // The reader is closed only after a successful query; an empty table also ends
                // here and returns true with the defaults.
                reader.Dispose();
                return true;
            }
        }
        #endregion
    }
}
