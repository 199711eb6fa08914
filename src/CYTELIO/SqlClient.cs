/*
 * Wraps SQL Server access: each public method opens its own connection from the given connection
 * string and closes it when done, except get_reader, which hands the connection over to the
 * returned reader. Values and parameters are passed as strings. Params and InsertSql number
 * parameters @p0, @p1… in the same key order, so the generated SQL and its values line up. Work
 * with several statements goes through Tran, which runs them all in one transaction, and
 * serial_number uses its own transaction to lock and advance a sequence row. Most failures are
 * logged with Log.ExceptionTips and returned as 0, false, "" or an empty table rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using CYTELIO;

namespace Sys.Common
{
    /// <summary>
    /// SQL Server 数据访问
    /// </summary>
    public static class SqlClient
    {
        private static SqlCommand Command(SqlConnection conn, SqlTransaction tran, string sql, IEnumerable<KeyValuePair<string, string>> pars)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, tran);
            foreach (var p in pars)
            {
                // A null value is sent as DBNull so the column gets SQL NULL; every other value
                // goes as a string and SQL Server converts it to the column type.
                cmd.Parameters.AddWithValue(p.Key, (object)p.Value ?? DBNull.Value);
            }
            return cmd;
        }

        private static Dictionary<string, string> Params(Dictionary<string, string> data)
        {
            // Parameter names come from each key's position, for example {"Name":"a","Qty":"3"}
            // gives @p0="a" and @p1="3", matching the numbering in InsertSql and update_db.
            return data.Keys.Select((k, i) => new { k, i }).ToDictionary(x => "@p" + x.i, x => data[x.k]);
        }

        private static string InsertSql(string tb, Dictionary<string, string> data)
        {
            // With the same example this builds insert into [tb] ([Name],[Qty]) values (@p0,@p1);
            // the table and column names are inserted as text in brackets.
            return "insert into [" + tb + "] ([" + string.Join("],[", data.Keys) + "]) values ("
                + string.Join(",", data.Keys.Select((k, i) => "@p" + i)) + ")";
        }

        /// <summary>
        /// 插入一条记录，返回新的自增 id，失败返回 0
        /// </summary>
        public static int insert_db(string tb, Dictionary<string, string> data, string constr, out string message)
        {
            message = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // scope_identity() is NULL when the table has no identity column, so such a
                    // table yields 0 even when the row was inserted.
                    object id = Command(conn, null, InsertSql(tb, data) + "; select scope_identity()", Params(data)).ExecuteScalar();
                    return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                Log.ExceptionTips(ex, 1);
                return 0;
            }
        }

        /// <summary>
        /// 在一个事务里插入多条记录，返回插入的条数，失败返回 0
        /// </summary>
        public static int insert_db(string tb, List<Dictionary<string, string>> datas, string constr, out string message)
        {
            // The projection is lazy, so the SQL and parameters for each row are built while Tran
            // enumerates them inside the open transaction.
            var sqls = datas.Select(d => new KeyValuePair<string, Dictionary<string, string>>(InsertSql(tb, d), Params(d)));
            // An empty list commits nothing and returns 0, the same value as a failure.
            return Tran(sqls, constr, out message) ? datas.Count : 0;
        }

        /// <summary>
        /// 更新记录，wherestr 以 and 开头，接在 where 1=1 之后
        /// </summary>
        public static bool update_db(string tb, Dictionary<string, string> data, string constr, string wherestr)
        {
            // wherestr is appended as raw text and cannot use parameters; an empty wherestr leaves
            // only where 1=1, which updates every row.
            string sql = "update [" + tb + "] set " + string.Join(",", data.Keys.Select((k, i) => "[" + k + "]=@p" + i)) + " where 1=1 " + wherestr;
            return NonQuery(sql, Params(data), constr);
        }

        public static bool update(string sqlstr, string constr)
        {
            return NonQuery(sqlstr, new Dictionary<string, string>(), constr);
        }

        /// <summary>
        /// Returns true as soon as the statement runs, even when it affects no rows.
        /// </summary>
        private static bool NonQuery(string sql, Dictionary<string, string> pars, string constr)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    Command(conn, null, sql, pars).ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.ExceptionTips(ex, 1);
                return false;
            }
        }

        public static SqlDataReader get_reader(string sqlstr, string constr)
        {
            SqlConnection conn = new SqlConnection(constr);
            conn.Open();
            // CloseConnection ties the connection to the reader, so the caller must close or
            // dispose the reader to release it.
            return new SqlCommand(sqlstr, conn).ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 查询，没有数据或出错时返回空表
        /// </summary>
        public static DataTable get_datatable(string sqlstr, string constr)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sqlstr, constr))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the table is returned as it stands, normally empty.
                Log.ExceptionTips(ex);
            }
            return dt;
        }

        /// <summary>
        /// 带参数查询，整批在一个事务里，批里先写的行锁到提交；没有数据或出错时返回空表
        /// </summary>
        public static DataTable get_datatable(string sqlstr, Dictionary<string, string> pars, string constr)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(constr))
            {
                conn.Open();
                // Open and BeginTransaction sit outside the try, so a connection failure reaches
                // the caller as an exception rather than as an empty table.
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    new SqlDataAdapter(Command(conn, tran, sqlstr, pars)).Fill(dt);
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    Log.ExceptionTips(ex, 1);
                    // A fresh table is returned so that no rows filled before the error leak out.
                    return new DataTable();
                }
            }
            return dt;
        }

        /// <summary>
        /// 第一行，列名不分大小写；没有数据时为空字典
        /// </summary>
        public static Dictionary<string, string> get_item(string sqlstr, string constr)
        {
            // The first row is read into a case-insensitive dictionary, and DBNull.ToString()
            // gives "", so NULL columns come back as empty strings.
            Dictionary<string, string> item = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            DataTable dt = get_datatable(sqlstr, constr);
            if (dt.Rows.Count > 0)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    item[col.ColumnName] = dt.Rows[0][col].ToString();
                }
            }
            return item;
        }

        /// <summary>
        /// 事务执行，全部成功或全部回滚
        /// </summary>
        public static bool ExcuteTran(List<string> sqlList, string constr)
        {
            // Each statement runs without parameters.
            return Tran(sqlList.Select(s => new KeyValuePair<string, Dictionary<string, string>>(s, new Dictionary<string, string>())), constr, out _);
        }

        /// <summary>
        /// The keys are the statement texts, so a given statement text can appear only once, each
        /// with its own parameter set.
        /// </summary>
        public static bool ExecuteSqlTran(Dictionary<string, Dictionary<string, string>> SQLStringList, string constr)
        {
            return Tran(SQLStringList, constr, out _);
        }

        public static bool ExecuteSqlTran(Dictionary<string, Dictionary<string, string>> SQLStringList, out string Message, string constr)
        {
            return Tran(SQLStringList, constr, out Message);
        }

        private static bool Tran(IEnumerable<KeyValuePair<string, Dictionary<string, string>>> sqls, string constr, out string message)
        {
            message = "";
            using (SqlConnection conn = new SqlConnection(constr))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (var sql in sqls)
                    {
                        // A null parameter set is treated as empty; the first statement that
                        // throws stops the loop, and the rollback undoes every earlier statement.
                        Command(conn, tran, sql.Key, sql.Value ?? new Dictionary<string, string>()).ExecuteNonQuery();
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    message = ex.Message;
                    Log.ExceptionTips(ex, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// 按 RUL_Sequence 规则取下一个流水号：按归零方式重置计数，填入日期和补零的计数，保存下一个计数
        /// </summary>
        public static string serial_number(string serialName, string constr, out string msg)
        {
            msg = "";
            using (SqlConnection conn = new SqlConnection(constr))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    DataTable dt = new DataTable();
                    Dictionary<string, string> name = new Dictionary<string, string> { { "@p0", serialName } };
                    // 先写一下规则行，锁住它到提交，同时取号的人排队而不会拿到同一个号
                    Command(conn, tran, "update RUL_Sequence set NowSeqValue=NowSeqValue where SeqCode=@p0", name).ExecuteNonQuery();
                    // The row is read inside the same transaction after the locking update, so the
                    // values seen cannot change before the commit.
                    SqlCommand cmd = Command(conn, tran, "select top 1 * from RUL_Sequence where SeqCode=@p0", name);
                    new SqlDataAdapter(cmd).Fill(dt);
                    // A missing rule rolls back, returns "" and names the rule in msg.
                    if (dt.Rows.Count == 0)
                    {
                        tran.Rollback();
                        msg = "流水号规则" + serialName + "不存在";
                        return "";
                    }
                    DataRow row = dt.Rows[0];
                    DateTime now = DateTime.Now;
                    // A NULL DateMax counts as now, so the first issue never triggers a reset.
                    DateTime last = row["DateMax"] == DBNull.Value ? now : Convert.ToDateTime(row["DateMax"]);
                    int seq = row["NowSeqValue"] == DBNull.Value ? 1 : Convert.ToInt32(row["NowSeqValue"]);
                    // ResetType 2 resets daily, 3 monthly and 4 yearly; any other value never
                    // resets; a NULL here throws and is caught below, returning "".
                    int reset = Convert.ToInt32(row["ResetType"]);
                    if ((reset == 2 && last.Date != now.Date)
                        || (reset == 3 && (last.Year != now.Year || last.Month != now.Month))
                        || (reset == 4 && last.Year != now.Year))
                    {
                        // On a reset the counter restarts at InitValue, or 1 when InitValue is
                        // NULL.
                        seq = row["InitValue"] == DBNull.Value ? 1 : Convert.ToInt32(row["InitValue"]);
                    }
                    string number = row["DataFormat"].ToString().Replace("<SeqCode>", serialName).Replace("<YYYY>", now.ToString("yyyy"))
                        .Replace("<MM>", now.ToString("MM")).Replace("<dd>", now.ToString("dd"));
                    // Each <X…> run becomes the counter padded with zeros to the run's length, for
                    // example seq 7 with <XXXX> gives 0007; a longer counter such as 12345 is kept
                    // whole, not cut.
                    number = Regex.Replace(number, "<(X+)>", m => seq.ToString().PadLeft(m.Groups[1].Value.Length, '0'));
                    // seq+1 is saved so the next call issues the following number, and DateMax
                    // becomes now so the next reset check compares against this issue.
                    Command(conn, tran, "update RUL_Sequence set NowSeqValue=@p0,DateMax=@p1 where id=@p2", new Dictionary<string, string>
                    {
                        { "@p0", (seq + 1).ToString() }, { "@p1", now.ToString("yyyy-MM-dd HH:mm:ss") }, { "@p2", row["id"].ToString() }
                    }).ExecuteNonQuery();
                    tran.Commit();
                    return number;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    msg = ex.Message;
                    Log.ExceptionTips(ex, 1);
                    return "";
                }
            }
        }
    }
}
