/*
 * Talks to an Oracle database directly through the managed Oracle client, keeping its connection
 * string in an instance field, so each instance has its own target. Inserts and updates build SQL
 * text by concatenation, doubling single quotes in values. An insert then reads the table's
 * sequence current value on the same connection to return the new id. get_reader hands back a
 * reader that owns an open connection, while the other methods open and close a connection per
 * call.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace CYTELIO

{
    public class DB_ORACLE
    {
        /// <summary>
        /// Empty until the constructor's select_db(1) fills it. select_db(2) sets it back to empty.
        /// </summary>
        string constr = string.Empty;
        public DB_ORACLE()
        {
            select_db(1);
        }

        public void select_db(int db_id)
        {
            if (db_id == 1)
            {
                // Host and SID come from the ORACLE_IP and ORACLE_SID configuration keys and are
                // placed into a TCP descriptor on port 1521 with a dedicated server.
                string host = GenericHelp.get_cfg_value("ORACLE_IP");
                string sid= GenericHelp.get_cfg_value("ORACLE_SID");
                string user= "LANVETEC"; 
                constr = "Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + host + ")(PORT=1521)))(CONNECT_DATA=(SID=" + sid + ")(SERVER=DEDICATED)));User Id="+ user + "; Password=YOUR_PASSWORD";
			}
			else if (db_id == 2)
            {
                constr = "";
			}
        }
        public int insert_db(string tb, Dictionary<string, string> data, out string message)
        {
            // The table name is upper-cased and trimmed before the sequence name is built from it,
            // so " workshop" leads to WORKSHOP_SQ below.
            tb = tb.ToUpper().Trim();
            int new_id = 0;
            message = string.Empty;
            string keys = string.Empty;
            string vals = string.Empty;
            foreach (KeyValuePair<string, string> kvp in data)
            {
                keys = keys + kvp.Key + ",";
                // Every value is written as a quoted literal, with embedded quotes doubled and
                // null written as an empty string, so O'Neil becomes 'O''Neil'. Keys go in
                // unquoted.
                vals = vals + "'" + (kvp.Value ?? "").Replace("'", "''") + "',";
            }
            keys = keys.TrimEnd(',');
            vals = vals.TrimEnd(',');
            string sqlstr = "insert into " + tb + "(" + keys + ") values (" + vals + ")";
            using (OracleConnection Conn = new OracleConnection(constr))
            {
                Conn.Open();
                OracleCommand cmd = new OracleCommand(sqlstr, Conn);
                cmd.ExecuteScalar();//执行插入
                // currval is read on the same connection right after the insert because a
                // sequence's current value belongs to the session. The id stays 0 if no row comes
                // back, and int.Parse throws on a non-integer value.
                sqlstr = "select "+tb+"_SQ.currval as new_id from dual";
                cmd.CommandText = sqlstr;
                OracleDataReader sdr = cmd.ExecuteReader();
                if (sdr.Read())
                {
                    new_id = int.Parse(sdr["new_id"].ToString());
                }
                cmd.Dispose();
                Conn.Close();
                return new_id;
            }

        }

        public bool update_db(string tb, Dictionary<string, string> data, string wherestr)
        {
            string vals = string.Empty;
            foreach (KeyValuePair<string, string> kvp in data)
            {
                vals = vals + kvp.Key + "='" + (kvp.Value ?? "").Replace("'", "''") + "',";
            }
            vals = vals.TrimEnd(',');
            // wherestr is appended after "where 1=1 ", so callers pass clauses that begin with
            // and, such as "and id='5'". An empty wherestr updates every row.
            string sqlstr = "update " + tb + " set " + vals + " where 1=1 ";
            sqlstr = sqlstr + wherestr;
            using (OracleConnection Conn = new OracleConnection(constr))
            {
                Conn.Open();
                OracleCommand cmd = new OracleCommand(sqlstr, Conn);
                cmd.ExecuteNonQuery();//执行更新
                cmd.Dispose();
                Conn.Close();
                // Returns true whenever no exception is raised, however many rows changed.
                return true;
            }
        }

        public bool update(string sqlstr)
        {

            using (OracleConnection Conn = new OracleConnection(constr))
            {
                Conn.Open();
                OracleCommand cmd = new OracleCommand(sqlstr, Conn);
                cmd.ExecuteNonQuery();//执行语句
                cmd.Dispose();
                Conn.Close();
                return true;
            }
        }

        public OracleDataReader get_reader(string sqlstr)
        {
            OracleConnection Conn = new OracleConnection(constr);
            Conn.Open();
            OracleCommand cmd = new OracleCommand(sqlstr, Conn);
            OracleDataReader sdr;
            try
            {
                // CloseConnection ties the connection to the returned reader, so the caller must
                // close or dispose the reader to release the connection.
                sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // 没有读取器时连接不会随它关闭，在这里关掉
                Conn.Close();
                throw;
            }
            cmd.Dispose();
            return sdr;
        }
        public DataTable get_datatable(string sqlstr)
        {
            using (OracleConnection conn =new OracleConnection(constr))
            {
                conn.Open();
                DataTable dt = new DataTable();
                try
                {
                    OracleDataAdapter oda = new OracleDataAdapter(sqlstr, conn);
                    oda.Fill(dt);
                    oda.Dispose();
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box instead of being thrown, so the caller
                    // receives an empty or partly filled table.
                    MessageBox.Show(sqlstr + "\n" + ex.Message);
                }
                conn.Close();
                return dt;
            }

        }
        public Dictionary<string, string> get_item(string sqlstr)
        {
            // Case-insensitive keys let callers look up columns whatever case Oracle reports. Only
            // the first row is read, an empty dictionary means no row, and a duplicate column name
            // in the select throws from Add.
            Dictionary<string, string> item = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (OracleConnection Conn = new OracleConnection(constr))
            {
                Conn.Open();
                OracleCommand cmd = new OracleCommand(sqlstr, Conn);
                OracleDataReader sdr = cmd.ExecuteReader();
                if (sdr.Read())
                {
                    for (int i = 0; i < sdr.FieldCount; i++)
                    {
                        item.Add(sdr.GetName(i), sdr[i].ToString());
                    }
                }
                sdr.Close();
                cmd.Dispose();
                Conn.Close();
            }
            return item;
        }

    }


}
