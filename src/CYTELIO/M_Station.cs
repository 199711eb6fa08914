/*
 * Model for the station table; bind_CB lists stations joined to Process so that each item shows
 * the process name, with the station id as the value.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 站点表
    /// </summary>
    public class M_Station : _adoModel_MSSQL
    {
        public M_Station()
        {
            table_name = "station";
        }
        public void bind_CB(ComboBox CB, string select_item = "", string where = "")
        {
            string sql1 = @"select s.*,p.Process_Code,p.Process_Name from STATION s  
                        left join Process p on s.PROCESS_ID=p.ID where 1=1 ";
            // where is appended as-is after "where 1=1", so it must begin with a connector such as
            // "and"; rows are ordered ascending by dt_post_time.
            var dt = this.get_sql_list(sql1 + $" {where}" + "  order by dt_post_time asc");
            CB.DataSource = dt;
            CB.DisplayMember = "Process_Name";
            CB.ValueMember = "id";
            if (select_item == "")
            {
                CB.SelectedIndex = -1;
            }
            else
            {
                CB.SelectedValue = select_item;
            }
        }
    }
}
