/*
 * Forwards each database call to the SqlClient or Password helpers, passing the connection string
 * kept in the static GenericHelp.constr. The constructor runs select_db(1), which builds that
 * string from the configured SQL Server host. Because the string is static, every new instance
 * rewrites the value that all instances and any other reader of GenericHelp.constr then use.
 * select_db with 2 or 3 sets the shared string empty, and any other number leaves it as it was.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sys.Common;
namespace CYTELIO

{
    public class DB_MSSQL
    {

        public DB_MSSQL()
        {
            // Runs on every construction, so creating any instance resets the shared connection
            // string to database 1, even after another instance switched it.
            select_db(1);
		}

        public void select_db(int db_id)
        {
            if (db_id == 1)
            {

                // The host comes from the SQLERVER_IP configuration key. The branches below differ
                // only in the catalog chosen for a given host, and an unmatched host falls through
                // to the final branch.
                string host=GenericHelp.get_cfg_value("SQLERVER_IP");
                if (host== ".")
                {
                    GenericHelp.constr = "Data Source=" + host + ";Initial Catalog=CYTELIO;user id=sa;password=YOUR_PASSWORD";
                }
                else if (host == "192.168.22.222")
                {
                    GenericHelp.constr = "Data Source=" + host + ";Initial Catalog=DORRIVAN_mes;user id=sa;password=YOUR_PASSWORD";
                }
                else if (host == "203.0.113.10")
                {
                    GenericHelp.constr = "Data Source=" + host + ";Initial Catalog=CYTELIO;user id=sa;password=YOUR_PASSWORD";
                }
                else
                {
                    GenericHelp.constr = "Data Source=" + host + ";Initial Catalog=CYTELIO;user id=sa;password=YOUR_PASSWORD";
                }
			}
			else if (db_id == 2)
            {
                GenericHelp.constr = "";
			}
			else if (db_id == 3)
            {
                GenericHelp.constr = "";
            }
        }
        public int insert_db(string tb, Dictionary<string, string> data, out string message)
        {
            return  SqlClient.insert_db(tb, data, GenericHelp.constr, out message);
        }

        public bool update_db(string tb, Dictionary<string, string> data, string wherestr)
        {
            return SqlClient.update_db(tb, data, GenericHelp.constr, wherestr);
        }

        public bool update(string sqlstr)
        {
            return SqlClient.update(sqlstr, GenericHelp.constr);
        }

        public System.Data.SqlClient.SqlDataReader get_reader(string sqlstr)
        {
            return SqlClient.get_reader(sqlstr, GenericHelp.constr);
        }
        public DataTable get_datatable(string sqlstr)
        {
            return SqlClient.get_datatable(sqlstr,GenericHelp.constr);

        }
        public DataTable get_datatable(string sqlstr, Dictionary<string, string> pars)
        {
            return SqlClient.get_datatable(sqlstr, pars, GenericHelp.constr);
        }
        public Dictionary<string, string> get_item(string sqlstr)
        {
            return SqlClient.get_item(sqlstr,GenericHelp.constr);
        }
        /// <summary>
        /// Batch form of insert_db taking a list of rows. It is chosen over the single-row overload
        /// by the type of the second argument, and its int result and message come straight from
        /// SqlClient.
        /// </summary>
        public int insert_db(string tb, List<Dictionary<string, string>>datas, out string message)
        {
            return SqlClient.insert_db(tb, datas, GenericHelp.constr, out message);
        }
        /// <summary>
        /// ExcuteTran takes a list of plain statements. ExecuteSqlTran takes a dictionary of
        /// string-keyed entries, each with its own string dictionary, and SqlClient decides how
        /// those pairs are used.
        /// </summary>
        public bool ExcuteTran(List<string> sqlList)
        {
            return SqlClient.ExcuteTran(sqlList, GenericHelp.constr);
        }
        public bool ExecuteSqlTran(Dictionary<string, Dictionary<string, string>> SQLStringList)
        {
            return SqlClient.ExecuteSqlTran(SQLStringList, GenericHelp.constr);
        }
        public bool ExecuteSqlTran(Dictionary<string, Dictionary<string, string>> SQLStringList,out string Message)
        {
            return SqlClient.ExecuteSqlTran(SQLStringList, out Message, GenericHelp.constr);
        }
        public string serial_number(string serialName, out string msg)
        {
            return SqlClient.serial_number(serialName, GenericHelp.constr, out msg);
        }
        /// <summary>
        /// Licence and activation calls go to Password rather than SqlClient, but they use the same
        /// shared connection string.
        /// </summary>
        public Dictionary<string,string> Licence()
        {
            return Password.MesLicence(GenericHelp.constr);
        }
        public bool UpdateEmpowerActivation(string keyValue)
        {
            return Password.UpdateEmpowerActivation(keyValue, GenericHelp.constr);
        }
    }


}
