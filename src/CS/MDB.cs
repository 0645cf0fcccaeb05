/*
 * Holds one OleDbConnection built from the file path and password. Open must come before
 * ExecuteReader or ExecuteNonQuery, and Close after them. Each call makes a new command on that
 * shared connection, with the SQL text exactly as passed.
 */
using System.Data.OleDb;

namespace GaltaTra.CS
{
    /// <summary>
    /// A connection to an Access (.mdb) database, opened with its database password.
    /// </summary>
    class MDB
    {
        private OleDbConnection _oConn;

        public MDB(string pStrPath, string pStrPassword)
        {
            _oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pStrPath + ";Jet OLEDB:Database Password=" + pStrPassword + ";");
        }

        public void Open()
        {
            _oConn.Open();
        }

        public void Close()
        {
            _oConn.Close();
        }

        public OleDbDataReader ExecuteReader(string pStrSql)
        {
            OleDbCommand tCommand = new OleDbCommand(pStrSql, _oConn);
            // The caller reads and closes this reader while the connection is still open.
            return tCommand.ExecuteReader();
        }

        public int ExecuteNonQuery(string pStrSql)
        {
            OleDbCommand tCommand = new OleDbCommand(pStrSql, _oConn);
            return tCommand.ExecuteNonQuery();
        }
    }
}
