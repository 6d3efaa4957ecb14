// Stand-in for the maker's Calranex.Utility library (not to be had): opens settings.mdb beside the program,
// encrypts stored passwords (ProtectedData, current user) and keeps each server's login for the silent run.
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Calranex.Utility
{
    public static class SettingsAccessDatabaseFunctions
    {
        public static OleDbConnection OleDbConnection { get; } = new OleDbConnection();

        public static bool OpenDatabase()
        {
            if (OleDbConnection.State == ConnectionState.Open)
            {
                return true;
            }
            OleDbConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                                               Directory.GetParent(Application.ExecutablePath) + @"\settings.mdb";
            try
            {
                OleDbConnection.Open();
                return true;
            }
            catch (OleDbException e)
            {
                Logger.Log("(error) opening settings.mdb: " + e.Message, true, true, false, false, true);
                return false;
            }
        }

        public static string Encrypt(string pText)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pText), null, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string pText)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(pText), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                return "";
            }
        }

        public static bool SaveServerLogin(string pServerName, string pLoginName, string pPassword)
        {
            using (OleDbCommand command = new OleDbCommand { Connection = OleDbConnection, CommandType = CommandType.Text })
            {
                command.CommandText = "DELETE FROM ServerLogins WHERE ServerName=?";
                command.Parameters.AddWithValue("ServerName", pServerName);
                command.ExecuteNonQuery();
                command.CommandText = "INSERT INTO ServerLogins (ServerName, LoginName, LoginPassword) VALUES (?,?,?)";
                command.Parameters.AddWithValue("LoginName", pLoginName);
                command.Parameters.AddWithValue("LoginPassword", Encrypt(pPassword));
                return command.ExecuteNonQuery() == 1;
            }
        }

        public static bool GetServerLogin(string pServerName, out string pLoginName, out string pPassword)
        {
            pLoginName = "";
            pPassword = "";
            using (OleDbCommand command = new OleDbCommand { Connection = OleDbConnection, CommandType = CommandType.Text })
            {
                command.CommandText = "SELECT LoginName, LoginPassword FROM ServerLogins WHERE ServerName=?";
                command.Parameters.AddWithValue("ServerName", pServerName);
                OleDbDataReader reader = command.ExecuteReader();
                if (!reader.Read())
                {
                    return false;
                }
                pLoginName = reader["LoginName"].ToString();
                pPassword = Decrypt(reader["LoginPassword"].ToString());
                return true;
            }
        }
    }
}
