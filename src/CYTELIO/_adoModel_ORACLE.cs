/*
 * Oracle counterpart of the SQL Server model: subclasses set table_name, and the methods build SQL
 * for a DB_ORACLE instance whose connection string belongs to that instance alone. Raw statements
 * passed to get_sql_list and update_sql are upper-cased outside quoted literals before they run.
 * Row limits use ROWNUM over a subquery, and format_dt turns columns whose names start with DT_ or
 * DA_ into date text.
 */
using CYTELIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO


{
    public class _adoModel_ORACLE
    {
        /// <summary>
        /// Each model owns its own DB_ORACLE, so select_db here affects only this model.
        /// </summary>
        DB_ORACLE db;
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

        public _adoModel_ORACLE()
        {
            db = new DB_ORACLE();
		}
        public void select_db(int id)
        {
            db.select_db(id);
        }

        /// <summary>
        /// 查询记录列表
        /// </summary>
        public DataTable get_list(string wherestr,string orderby="",int limit=0)
        {
            string sqlstr = string.Empty;
            if(limit == 0)
            {
                sqlstr = "select * from " + table_name + " where 1=1 " + wherestr + "  " + orderby;
            }
            else
            { 
                // The ordered query is wrapped so ROWNUM applies after sorting; limit 10 keeps the
                // first 10 rows of the ordered set.
                sqlstr = "SELECT * FROM (SELECT * FROM " + table_name + " where 1=1 " + wherestr + "  " + orderby + ") WHERE ROWNUM <= "+ limit.ToString();
            }
            return db.get_datatable(sqlstr);
        }

        /// <summary>
        /// 语句转成大写，单引号里的文字保持原样
        /// </summary>
        private static string upper_sql(string sql)
        {
            // Splitting on quotes puts the text outside literals at even indexes, and only those
            // are upper-cased. For example, "a='O''N'" splits into ["a=", "O", "", "N", ""], and
            // only indexes 0, 2 and 4 change, so literal values keep their case and doubled quotes
            // stay in step.
            string[] parts = sql.Split('\'');
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = parts[i].ToUpper();
            }
            return string.Join("'", parts);
        }

        public DataTable get_sql_list(string sql)
        {
            sql = upper_sql(sql);
            return db.get_datatable(sql);
        }

        /// <summary>
        /// 查询一条记录
        /// </summary>
        /// <param name="issql">1 sql语句，0条件语句</param>
        public Dictionary<string, string> get_item(string wherestr, int issql = 0)
        {
            string sqlstr = string.Empty;
            if (issql == 1)
            {
                sqlstr = wherestr;
            }
            else
            {
                // Any issql other than 1 treats the text as a condition on table_name. This path
                // does not call upper_sql.
                sqlstr = "select * from " + table_name + " where 1=1 " + wherestr;
            }

            return db.get_item(sqlstr);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        public int insert_db(Dictionary<string, string> data)
        {
            string message = string.Empty;
            int new_id = db.insert_db(table_name, data, out message);
            return new_id;
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        public bool update_db(Dictionary<string, string> data, string wherestr)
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
        /// 直接执行语句，最后返回固定为TRUE
        /// </summary>
        public bool update_sql(string sql)
        {
            sql = upper_sql(sql);
            return db.update(sql);
        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        public string get_stime()
        {
            string sql = "select to_char(sysdate,'yyyy-mm-dd hh24:mi:ss') as ctime from dual";

            string ctime = string.Empty;
            Dictionary<string, string> item = db.get_item(sql);
            if (item.Count > 0)
            {
                // Oracle reports the unquoted alias as CTIME. The dictionary from DB_ORACLE
                // ignores case, so the lookup works either way.
                ctime = item["CTIME"];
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
            return db.update("delete from " + this.table_name + " where id='" + (del_id ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// 删除记录 
        /// </summary>
        public bool delete(string where)
        {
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
            bool is_exist = false;
            Dictionary<string, string> item = this.get_item(where, 0);
            if (item.Count > 0)
            {
                is_exist = true;
            }
            return is_exist;
        }
        /// <summary>
        /// 修改成中国日期
        /// </summary>
        public DataTable format_dt(DataTable dt, Dictionary<string, string> fdata)
        {
            DataTable dt2 = new DataTable();
            foreach (KeyValuePair<string, string> kvp in fdata)
            {
                dt2.Columns.Add(kvp.Value, Type.GetType("System.String"));
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow newrow = dt2.NewRow();
                foreach (KeyValuePair<string, string> kvp in fdata)
                {
                    // The first three characters of the key are compared case-insensitively, and
                    // the key needs more than four characters in all, so DT_ADD qualifies while
                    // DT_A is copied as plain text. DT_ values become full date-time text, DA_
                    // values keep its first 10 characters, and blank values stay empty.
                    if (kvp.Key.Length > 4 && kvp.Key.Substring(0,3).ToUpper() == "DT_" )
                    {
                        if (dt.Rows[i][kvp.Key].ToString().Trim() == "")
                        {
                            newrow[kvp.Value] = "";
                        }
                        else
                        {
                            newrow[kvp.Value] = GenericHelp.ConvertIntDateTime2str(dt.Rows[i][kvp.Key].ToString());
                        }
                    }
                    else if (kvp.Key.Length > 4 && kvp.Key.Substring(0, 3).ToUpper() == "DA_")
                    {
                        if (dt.Rows[i][kvp.Key].ToString().Trim() == "")
                        {
                            newrow[kvp.Value] = "";
                        }
                        else
                        {
                            newrow[kvp.Value] = GenericHelp.ConvertIntDateTime2str(dt.Rows[i][kvp.Key].ToString()).Substring(0, 10);
                        }
                    }
                    else
                    {
                        newrow[kvp.Value] = dt.Rows[i][kvp.Key].ToString();
                    }
                }
                dt2.Rows.Add(newrow);
            }
            return dt2;
        }
    }
}
