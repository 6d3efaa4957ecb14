// Stand-in for the maker's ConnectionServer class: a login to a Unity Connection server's directory
// database. Unity Connection is not rebuilt; its database is stood in for by the PostgreSQL database
// unitydirdb (stubs/connection-server), reached through ODBC with the user's server, login and password.
using System;
using System.Data;
using System.Data.Odbc;
using Calranex.UnityConnection.Utilities;

namespace Calranex.Utility
{
    public class ConnectionServer
    {
        public OdbcConnection CxnDbConnection { get; private set; }
        public DatabaseFunctions DatabaseFunctions { get; private set; }
        public string DatabaseServerName { get; private set; } = "";
        public string DatabaseLoginName { get; private set; } = "";
        public string DatabaseLoginPassword { get; private set; } = "";
        public string UnityVersionString { get; set; } = "";
        public int UnityVersionMajor { get; set; }
        public int UnityVersionMinor { get; set; }
        public int UnityVersionRev { get; set; }
        public int UnityVersionBuild { get; set; }
        public int UnityVersionEs { get; set; }
        public bool UnityVersionIsCoRes { get; set; }

        internal static OdbcConnection OpenDatabase(string pServerName, string pLoginName, string pPassword)
        {
            OdbcConnection connection = new OdbcConnection("Driver={PostgreSQL Unicode};Server=" + pServerName +
                ";Port=5432;Database=unitydirdb;Uid=" + pLoginName + ";Pwd=" + pPassword + ";");
            connection.Open();
            return connection;
        }

        /// <summary>Logs in to the server's database and reads its version, e.g. "12.5.1.10000-12".</summary>
        /// <returns>True on success; otherwise false, with the server's reason in pErrorDetails.</returns>
        public bool LoginDatabase(string pServerName, string pLoginName, string pPassword, out string pErrorDetails)
        {
            pErrorDetails = "";
            OdbcConnection connection;
            try
            {
                connection = OpenDatabase(pServerName, pLoginName, pPassword);
            }
            catch (OdbcException e)
            {
                pErrorDetails = e.Message;
                return false;
            }
            DatabaseFunctions functions = new DatabaseFunctions(connection);
            DbFetchResult result = functions.FillDataTableBlocking("SELECT VersionString, IsCoResident FROM vw_Version", out DataTable version, false);
            if (!result.Successful || version.Rows.Count == 0)
            {
                pErrorDetails = "could not read the server's version: " + result.ErrorDetails;
                connection.Dispose();
                return false;
            }
            CxnDbConnection?.Dispose();
            CxnDbConnection = connection;
            DatabaseFunctions = functions;
            DatabaseServerName = pServerName;
            DatabaseLoginName = pLoginName;
            DatabaseLoginPassword = pPassword;
            UnityVersionString = version.Rows[0][0].ToString();
            UnityVersionIsCoRes = Convert.ToInt32(version.Rows[0][1]) == 1;
            string[] parts = UnityVersionString.Split('.', '-');
            UnityVersionMajor = parts.Length > 0 ? StringExtensions.ToInt(parts[0]) : 0;
            UnityVersionMinor = parts.Length > 1 ? StringExtensions.ToInt(parts[1]) : 0;
            UnityVersionRev = parts.Length > 2 ? StringExtensions.ToInt(parts[2]) : 0;
            UnityVersionBuild = parts.Length > 3 ? StringExtensions.ToInt(parts[3]) : 0;
            UnityVersionEs = parts.Length > 4 ? StringExtensions.ToInt(parts[4]) : 0;
            return true;
        }

        public bool IsConnectionVersionAtLeast(int pMajor, int pMinor, int pRev, int pBuild, int pEs)
        {
            int[] have = { UnityVersionMajor, UnityVersionMinor, UnityVersionRev, UnityVersionBuild, UnityVersionEs };
            int[] want = { pMajor, pMinor, pRev, pBuild, pEs };
            for (int i = 0; i < have.Length; i++)
            {
                if (have[i] != want[i])
                {
                    return have[i] > want[i];
                }
            }
            return true;
        }
    }
}
