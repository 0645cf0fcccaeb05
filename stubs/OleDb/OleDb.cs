// Stand-in for System.Data.OleDb, which Debian's Mono does not implement, and for the Access
// (Jet) engine behind it, which can't be had here. It declares only the members that MDB and
// FrmCertification call and hands the SQL to SQLite through Mono.Data.Sqlite: the .mdb files it
// opens are SQLite databases. A missing file is an error, as with Access. SQLite has no
// database password, so the connection string's password is not checked.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection SqliteConnection;

        public OleDbConnection(string pStrConnectionString)
        {
            DbConnectionStringBuilder tBuilder = new DbConnectionStringBuilder();
            tBuilder.ConnectionString = pStrConnectionString;
            SqliteConnection = new SqliteConnection("Data Source=" + tBuilder["Data Source"] + ";FailIfMissing=True");
        }

        public void Open()
        {
            SqliteConnection.Open();
        }

        public void Close()
        {
            SqliteConnection.Close();
        }
    }

    public class OleDbCommand
    {
        private SqliteCommand _command;

        public OleDbCommand(string pStrSql, OleDbConnection pConnection)
        {
            _command = new SqliteCommand(pStrSql, pConnection.SqliteConnection);
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(_command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return _command.ExecuteNonQuery();
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader pReader)
        {
            _reader = pReader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public void Close()
        {
            _reader.Close();
        }

        public bool IsDBNull(int pIndex)
        {
            return _reader.IsDBNull(pIndex);
        }

        public string GetString(int pIndex)
        {
            return _reader.GetString(pIndex);
        }

        public int GetInt32(int pIndex)
        {
            return Convert.ToInt32(_reader.GetValue(pIndex));
        }
    }
}
