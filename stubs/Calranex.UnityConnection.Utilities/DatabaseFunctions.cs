// Stand-in for the maker's Calranex.UnityConnection.Utilities library (not to be had): queries on the
// Connection server's directory database (the PostgreSQL stand-in, over ODBC with its `?` parameters),
// and the server's voice files, read from its stream file table.
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using Calranex.Utility;

namespace Calranex.UnityConnection.Utilities
{
    public class DbFetchResult
    {
        public DbFetchResult(bool pSuccessful, string pErrorDetails)
        {
            Successful = pSuccessful;
            ErrorDetails = pErrorDetails;
        }

        public bool Successful { get; }
        public string ErrorDetails { get; }

        public override string ToString()
        {
            return Successful ? "Successful" : "Failed: " + ErrorDetails;
        }
    }

    public class DatabaseFunctions
    {
        private readonly OdbcConnection _connection;

        public DatabaseFunctions(OdbcConnection pConnection)
        {
            _connection = pConnection;
        }

        /// <param name="pThird">accepted; no caller shows its use</param>
        public DbFetchResult FillDataTableBlocking(string pQuery, out DataTable pTable, bool pThird, params object[] pParameters)
        {
            pTable = new DataTable();
            try
            {
                using (OdbcCommand command = new OdbcCommand(pQuery, _connection))
                using (OdbcDataAdapter adapter = new OdbcDataAdapter(command))
                {
                    foreach (object parameter in pParameters)
                    {
                        command.Parameters.AddWithValue("?", parameter);
                    }
                    adapter.Fill(pTable);
                }
                return new DbFetchResult(true, "");
            }
            catch (Exception e) when (e is OdbcException || e is InvalidOperationException)
            {
                return new DbFetchResult(false, e.Message);
            }
        }

        /// <param name="pSecond">accepted; no caller shows its use</param>
        public string GetSingleValueFromQuery(string pQuery, bool pSecond, string pDefault, params object[] pParameters)
        {
            DbFetchResult result = FillDataTableBlocking(pQuery, out DataTable table, false, pParameters);
            if (!result.Successful || table.Rows.Count == 0 || table.Rows[0][0] is DBNull)
            {
                return pDefault;
            }
            return table.Rows[0][0].ToString();
        }

        public bool IsStreamFileMarkedDeleted(string pStreamFile)
        {
            return GetSingleValueFromQuery("SELECT MarkedDeleted FROM vw_StreamFile WHERE FileName=?", false, "0", pStreamFile) == "1";
        }

        /// <summary>A readable text for a Connection action code (and the target it goes to).</summary>
        public string GetActionDescription(string pTargetConversation, int pAction, string pTargetHandlerObjectId, string pMenuEntryObjectId)
        {
            switch (pAction)
            {
                case 0: return "Ignore";
                case 1: return "Hang up";
                case 2:
                    string target = GetSingleValueFromQuery("SELECT DisplayName FROM vw_callhandler WHERE ObjectID=?", false, pTargetHandlerObjectId, pTargetHandlerObjectId);
                    return "Goto " + pTargetConversation + (target.Length > 0 ? ": " + target : "");
                case 3: return "Error";
                case 4: return "Take message";
                case 5: return "Skip greeting";
                case 6: return "Restart greeting";
                case 7:
                    return "Transfer to alternate contact number " + GetSingleValueFromQuery("SELECT TransferNumber FROM vw_MenuEntry WHERE ObjectID=?", false, "", pMenuEntryObjectId);
                case 8: return "Route from next call routing rule";
                default: return "(unknown action " + pAction + ")";
            }
        }
    }

    public static class ConnectionWAVFiles
    {
        /// <summary>Copies the server's stream file into pLocalFile.</summary>
        /// <param name="pSixth">accepted; no caller shows its use</param>
        /// <param name="pSeventh">accepted; no caller shows its use</param>
        public static bool DownloadWavFile(string pServerName, string pLoginName, string pPassword, string pLocalFile,
            string pStreamFile, string pSixth, string pSeventh)
        {
            try
            {
                using (OdbcConnection connection = ConnectionServer.OpenDatabase(pServerName, pLoginName, pPassword))
                using (OdbcCommand command = new OdbcCommand("SELECT Data FROM vw_StreamFile WHERE FileName=?", connection))
                {
                    command.Parameters.AddWithValue("?", pStreamFile);
                    if (!(command.ExecuteScalar() is byte[] data))
                    {
                        return false;
                    }
                    File.WriteAllBytes(pLocalFile, data);
                    return true;
                }
            }
            catch (Exception e) when (e is OdbcException || e is IOException || e is UnauthorizedAccessException)
            {
                Logger.Log("(error) downloading " + pStreamFile + ": " + e.Message, true);
                return false;
            }
        }
    }
}
