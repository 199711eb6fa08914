// Stand-in for the Oracle client (Oracle.ManagedDataAccess.Client): each (HOST, SID) is a local SQLite file
// <temp>/oracle_<SID>.db, and the Oracle SQL that DB_ORACLE sends is rewritten into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : IDisposable
    {
        internal SQLiteConnection Conn;
        private Dictionary<string, long> currval = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);

        public OracleConnection(string connectionString)
        {
            // Only the SID part of the connection string is read, and host, port, user and
            // password are ignored. Two connection strings with the same SID therefore share one
            // SQLite file, whereas the real client connects to the server they name.
            string sid = Regex.Match(connectionString, @"\(SID=([^)]*)\)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            Conn = new SQLiteConnection("Data Source=" + Path.Combine(Path.GetTempPath(), "oracle_" + sid + ".db"));
        }

        public void Open()
        {
            Conn.Open();
        }

        public void Close()
        {
            Conn.Close();
        }

        public void Dispose()
        {
            Conn.Dispose();
        }

        internal string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\s+from\s+dual\b", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bwhere\s+rownum\s*<=\s*(\d+)\s*$", "LIMIT $1", RegexOptions.IgnoreCase);
            // CURRVAL becomes the row id of the last INSERT made through this connection object
            // into the table named before _SQ, not the value of an Oracle sequence. When no such
            // insert has been made, this throws InvalidOperationException, whereas the real client
            // raises OracleException.
            sql = Regex.Replace(sql, @"\b(\w+)_SQ\.currval\b", m =>
            {
                if (!currval.TryGetValue(m.Groups[1].Value, out long id))
                {
                    throw new InvalidOperationException("ORA-08002: sequence " + m.Value.Substring(0, m.Value.Length - 8) + ".CURRVAL is not yet defined in this session");
                }
                return id.ToString();
            }, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bto_char\s*\(\s*sysdate\s*,\s*'([^']*)'\s*\)", m =>
                "strftime('" + Regex.Replace(m.Groups[1].Value, "YYYY|HH24|MM|MI|DD|SS", f => Format(f.Value), RegexOptions.IgnoreCase) + "','now','localtime')",
                RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bsysdate\b", "datetime('now','localtime')", RegexOptions.IgnoreCase);
        }

        internal void Inserted(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*insert\s+into\s+(\w+)", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                currval[m.Groups[1].Value] = Conn.LastInsertRowId;
            }
        }

        private static string Format(string f)
        {
            switch (f.ToUpperInvariant())
            {
                case "YYYY": return "%Y";
                case "HH24": return "%H";
                case "MM": return "%m";
                case "MI": return "%M";
                case "DD": return "%d";
                default: return "%S";
            }
        }
    }

    public sealed class OracleCommand : IDisposable
    {
        private OracleConnection conn;
        private SQLiteCommand cmd;

        public OracleCommand(string cmdText, OracleConnection conn)
        {
            this.conn = conn;
            CommandText = cmdText;
            cmd = new SQLiteCommand(conn.Conn);
        }

        public string CommandText { get; set; }

        public object ExecuteScalar()
        {
            cmd.CommandText = conn.ToSqlite(CommandText);
            object result = cmd.ExecuteScalar();
            conn.Inserted(CommandText);
            return result;
        }

        public int ExecuteNonQuery()
        {
            cmd.CommandText = conn.ToSqlite(CommandText);
            int result = cmd.ExecuteNonQuery();
            conn.Inserted(CommandText);
            return result;
        }

        public OracleDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            cmd.CommandText = conn.ToSqlite(CommandText);
            return new OracleDataReader(cmd.ExecuteReader(behavior));
        }

        public void Dispose()
        {
            cmd.Dispose();
        }
    }

    public sealed class OracleDataReader
    {
        private SQLiteDataReader reader;

        internal OracleDataReader(SQLiteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount => reader.FieldCount;

        public object this[int i] => reader[i];

        public object this[string name] => reader[name];

        public bool Read()
        {
            return reader.Read();
        }

        public string GetName(int i)
        {
            return reader.GetName(i).ToUpperInvariant();
        }

        public void Close()
        {
            reader.Close();
        }
    }

    public sealed class OracleDataAdapter : IDisposable
    {
        private SQLiteDataAdapter adapter;

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            adapter = new SQLiteDataAdapter(selectConnection.ToSqlite(selectCommandText), selectConnection.Conn);
        }

        public int Fill(DataTable dataTable)
        {
            int n = adapter.Fill(dataTable);
            foreach (DataColumn c in dataTable.Columns)
            {
                c.ColumnName = c.ColumnName.ToUpperInvariant();
            }
            return n;
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }
}
