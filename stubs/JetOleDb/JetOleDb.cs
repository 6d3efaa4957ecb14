// Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb), which Mono does not implement: the .mdb
// files are SQLite databases, opened through Mono.Data.Sqlite. Only the members the program calls.
// Values come back as Jet gives them: integers as Int32, BIT (Yes/No) columns as Boolean.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public ConnectionState State => Sqlite == null ? ConnectionState.Closed : Sqlite.State;

        /// <summary>
        /// Only Data Source is read and every other key is ignored, whereas OleDbConnection throws
        /// when no Provider is given. FailIfMissing makes a missing file throw, as Jet does.
        /// </summary>
        public void Open()
        {
            Match source = Regex.Match(ConnectionString ?? "", @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
            if (!source.Success)
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }
            try
            {
                Sqlite = new SqliteConnection("Data Source=" + source.Groups[1].Value.Replace('\\', '/') + ";FailIfMissing=True");
                Sqlite.Open();
            }
            catch (SqliteException e)
            {
                Sqlite = null;
                throw new OleDbException(e.Message, e);
            }
        }

        public void Close()
        {
            Sqlite?.Close();
        }

        public void Dispose()
        {
            Sqlite?.Dispose();
            Sqlite = null;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            using (SqliteCommand command = Connection.Sqlite.CreateCommand())
            {
                command.CommandText = CommandText;
                foreach (KeyValuePair<string, object> parameter in Parameters.Items)
                {
                    command.Parameters.Add(new SqliteParameter(parameter.Key, parameter.Value));
                }
                try
                {
                    return execute(command);
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e.Message, e);
                }
            }
        }

        internal static object JetValue(object value)
        {
            return value is long number ? (object)checked((int)number) : value;
        }

        public OleDbDataReader ExecuteReader()
        {
            return Run(command =>
            {
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    return new OleDbDataReader(reader);
                }
            });
        }

        public int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            return Run(command => JetValue(command.ExecuteScalar()));
        }

        /// <summary>
        /// Does nothing here, unlike OleDbCommand, which releases its own resources; the SQLite
        /// command is already disposed inside Run.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Holds the rows of a query, read at once so that no SQLite statement stays open.</summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly List<string> _names = new List<string>();
        private readonly List<object[]> _rows = new List<object[]>();
        private int _current = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                _names.Add(reader.GetName(i));
            }
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = OleDbCommand.JetValue(reader.GetValue(i));
                }
                _rows.Add(row);
            }
        }

        public bool HasRows => _rows.Count > 0;

        public bool Read()
        {
            return ++_current < _rows.Count;
        }

        /// <summary>
        /// Reading before Read or after the last row throws ArgumentOutOfRangeException here,
        /// whereas OleDbDataReader throws InvalidOperationException.
        /// </summary>
        public object this[int ordinal] => _rows[_current][ordinal];

        public object this[string name] => _rows[_current][_names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))];

        public void Dispose()
        {
        }
    }
}
