/*
 * Base data model for one SQL Server table: subclasses set table_name, and the methods build SQL
 * from it and hand that SQL to a DB_MSSQL instance. Condition strings are appended after "where
 * 1=1 ", so callers supply fragments that begin with and. DB_MSSQL keeps its connection string in
 * shared static state, so constructing a model, or calling select_db on any model, changes the
 * target for all of them. pageno and page_size are held for callers and are not read here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public class _adoModel_MSSQL
    {
        /// <summary>
        /// Created in the constructor, and creating it resets the shared connection string to
        /// database 1.
        /// </summary>
        DB_MSSQL db;
        /// <summary>
        /// 数据表名
        /// </summary>
        public string table_name = string.Empty;
        
        /// <summary>
        /// 当前页号
        /// </summary>
        public string pageno = string.Empty;
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int page_size = 30;

        public _adoModel_MSSQL()
        {
            db = new DB_MSSQL();
        }
        public void select_db(int id) {
            db.select_db(id);
        }

        /// <summary>
        /// A limit of 0 returns every matching row. A positive limit adds TOP, so limit 5 gives
        /// "select top 5 * from workshop where 1=1 ... ". orderby must carry its own order by
        /// keyword.
        /// </summary>
        public DataTable get_list(string wherestr, string orderby = "", int limit = 0)
        {
            string sqlstr = string.Empty;
            if (limit == 0)
            {
                sqlstr = "select * from " + table_name + " where 1=1 " + wherestr + "  " + orderby;
            }
            else
            {
                sqlstr = "select top " + limit.ToString() + " * from " + table_name + " where 1=1 " + wherestr + "  " + orderby;
            }
            return db.get_datatable(sqlstr);
        }

        public DataTable get_sql_list(string sql)
        {
            return db.get_datatable(sql);
        }

        /// <summary>
        /// 带参数执行，整批在一个事务里
        /// </summary>
        public DataTable get_sql_list(string sql, Dictionary<string, string> pars)
        {
            return db.get_datatable(sql, pars);
        }


        /// <summary>
        /// 查询一条记录
        /// </summary>
        /// <param name="issql">1 sql语句，0条件语句</param>
        public Dictionary<string, string> get_item(string wherestr,int issql=0)
        {
            string sqlstr = string.Empty;
            // Any issql other than 1 treats the text as a condition on table_name. Only the first
            // matching row comes back.
            if (issql == 1)
            {
                sqlstr = wherestr;
            }
            else
            {
                sqlstr = "select * from " + table_name + " where 1=1 " + wherestr;
            }

            return db.get_item(sqlstr);
        }
        /// <summary>
        /// 获取符合条件的记录数
        /// </summary>
        public int get_count(string where="")
        {
            // Counts non-null ID values. Unlike get_list, a non-empty where follows a bare WHERE,
            // so it must not begin with and (for example "status='1'"). The count is read back
            // under the NUMBER alias.
            string sqlstr = "SELECT COUNT(ID) AS NUMBER FROM " + table_name;
            if (where != "")
            {
                sqlstr = sqlstr + " where " + where;
            }
            int InviteCount = 0;
            Dictionary<string, string> item = db.get_item(sqlstr);
            if (item.Count > 0)
            {
                InviteCount = Convert.ToInt32(item["NUMBER"]);
            }
            return InviteCount;
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        public int insert_db(Dictionary<string, string> data)
        {
            string message = string.Empty;
            // The message reported by the insert is discarded, and the int from SqlClient is
            // passed through unchanged.
            int new_id = db.insert_db(table_name, data, out message);
            return new_id;
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        public bool update_db(Dictionary<string, string> data,string wherestr)
        {
            if (db.update_db(table_name, data, wherestr))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 直接执行语句
        /// </summary>
        public bool update_sql(string sql)
        {
            return db.update(sql);
        }
        /// <summary>
        /// 获取当前时间
        /// </summary>
        public string get_stime()
        {
            // Style 20 formats the server clock as yyyy-mm-dd hh:mi:ss, so the time comes from the
            // database server, not this machine. An empty string means no row came back.
            string sql = "Select CONVERT(varchar(100), GETDATE(), 20) AS ctime";

            string ctime = string.Empty;
            Dictionary<string, string> item = db.get_item(sql);
            if (item.Count > 0)
            {
                ctime = item["ctime"];
            }
            return ctime;
        }
        
        /// <summary>
        /// 按ID删除记录
        /// </summary>
        public bool delete_item(string del_id)
        {
           // The id is compared as a quoted string with quotes doubled, so a null id matches
           // id=''.
           return  db.update("delete from " + this.table_name + " where id='" + (del_id ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// 删除记录 
        /// </summary>
        public bool  delete(string where)
        {
            // An empty condition returns false without running any statement.
            if (where != "")
            {
                return db.update("delete from " + this.table_name + " where 1=1 " + where);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="where">条件</param>
        public bool check_exist(string where)
        {
            bool is_exist=false;
            Dictionary<string, string> item = this.get_item(where,0);
            if (item.Count > 0)
            {
                is_exist = true;
            }
            return is_exist;
        }
        /// <summary>
        /// Builds a table of string columns holding only the columns named by the fdata keys, each
        /// renamed to its value. For example, {"workshop":"Name"} copies each row's workshop text
        /// into a Name column, and a key absent from dt throws.
        /// </summary>
        public DataTable format_dt(DataTable dt,Dictionary<string,string> fdata)
        {
            DataTable dt2 = new DataTable();
            foreach (KeyValuePair<string, string> kvp in fdata)
            {
                dt2.Columns.Add(kvp.Value, Type.GetType("System.String"));
            }
            
            for (int i= 0;i< dt.Rows.Count;i++)
            {
                DataRow newrow = dt2.NewRow();
                foreach (KeyValuePair<string, string> kvp in fdata)
				{
                    newrow[kvp.Value]=dt.Rows[i][kvp.Key].ToString();
				}
                dt2.Rows.Add(newrow);
			}
            return dt2;
        }

        public int insert_db(string tb, List<Dictionary<string, string>>datas, out string message)
        {
            return db.insert_db(tb, datas, out message);
        }

        public int insert_db(List<Dictionary<string, string>> datas, out string message)
        {
            return db.insert_db(this.table_name,datas, out message);
        }
        /// <summary>
        /// 多表格插入更新
        /// </summary>
        public bool ExecuteSqlTran(Dictionary<string, Dictionary<string,string>> SQLStringList)
        {
            // An empty batch returns false before the database is reached.
            if (SQLStringList.Count == 0)
                return false;
            return db.ExecuteSqlTran(SQLStringList);
        }
        public bool ExecuteSqlTran(Dictionary<string, Dictionary<string, string>> SQLStringList,out string Message)
        {
            Message = "";
            // Message is set empty first so it is assigned even when the empty batch returns
            // early.
            if (SQLStringList.Count == 0)
                return false;
            return db.ExecuteSqlTran(SQLStringList,out Message);
        }

        public Dictionary<string, string> serial_number(string serialName)
        {
            string msg = "";
            Dictionary<string, string> res = new Dictionary<string, string>();
            string number=db.serial_number(serialName, out msg);
            // Both keys are always set, so the message from SqlClient reaches the caller alongside
            // the number.
            res["serial_number"] = number;
            res["msg"] = msg;
            if (msg.Length > 3)
            {
                Exception p = new Exception("流水号获取出错。"+msg);
            }
            return res;
        }
        public Dictionary<string,string> Licence()
        {
            return db.Licence();
        }

        public bool UpdateEmpowerActivation(string KeyValue)
        {
            return db.UpdateEmpowerActivation(KeyValue);
        }
    }
}
