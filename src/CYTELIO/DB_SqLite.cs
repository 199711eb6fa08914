/*
 * Runs raw SQL against a SQLite file whose path is set in dbStr. Every call opens its own
 * connection and disposes it afterwards, so no state is shared apart from the path. dbStr must be
 * set before either method is called.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace CYTELIO
{
    public class DB_SqLite
    {
        /// <summary>
        /// The connection string is this prefix, then dbStr, then ";". For example, with dbStr
        /// "a.db" it becomes "Data Source=a.db;".
        /// </summary>
        private string constr = "Data Source=";
        /// <summary>
        /// 数据库位置信息
        /// </summary>
        public string dbStr = string.Empty;

        public DB_SqLite()
        {

        }


        /// <summary>
        /// Fills a new DataTable through a SQLiteDataAdapter on a freshly opened connection. Any
        /// exception is passed to Log.ExceptionTips and null is returned, so callers must check for
        /// null before use.
        /// </summary>
        public DataTable Get_DataTabel(string sqlstr)
        {
            try
            {
                DataTable dT = new DataTable();
                using (var sql_conn = new SQLiteConnection(this.constr + this.dbStr + ";"))
                {
                    using (SQLiteCommand com = new SQLiteCommand(sqlstr, sql_conn))
                    {
                        sql_conn.Open();
                        SQLiteDataAdapter da = new SQLiteDataAdapter(sqlstr, sql_conn);
                        da.Fill(dT);
                        sql_conn.Close();
                    }
                }
                return dT;
            }
            catch (Exception ex)
            {
                Log.ExceptionTips(ex, 1);
                return null;
            }
        }

        /// <summary>
        /// 返回受影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int Alter_Data(string sql)
        {
            // This returns ExecuteNonQuery's affected-row count. It also returns 0 when an
            // exception is caught, so 0 covers both the case where no rows matched and a failure.
            int type = 0;
            try
            {
                using (var sql_conn = new SQLiteConnection(this.constr + this.dbStr + ";"))
                {
                    using (var com = new SQLiteCommand(sql, sql_conn))
                    {
                        sql_conn.Open();
                        type = com.ExecuteNonQuery();
                        if (type > 0)
                        {
                            sql_conn.Close();
                        }
                    }
                }
                return type;
            }
            catch (Exception )
            {
                return 0;
            }

        }
    }
}
