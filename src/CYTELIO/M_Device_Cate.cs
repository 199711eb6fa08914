/*
 * Model for the device_cate table on _adoModel_MSSQL; bind_CB fills a ComboBox with its rows
 * sorted by cate_code, showing cate_name and storing cate_code as the value.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    public class M_Device_Cate : _adoModel_MSSQL
    {
        public M_Device_Cate()
        {
            table_name = "device_cate";//table
        }
        public void bind_CB(ComboBox CB, string select_tag = "", string where = "")
        {
            var dt = this.get_list(where, "order by cate_code asc");
            CB.DataSource = dt;
            CB.DisplayMember = "cate_name";
            CB.ValueMember = "cate_code";
            // An empty select_tag sets index -1, leaving nothing selected instead of the first
            // bound row.
            if (select_tag == "")
            {
                CB.SelectedIndex = -1;
            }
            else
            {
                CB.SelectedValue = select_tag;
            }
        }
    }
}
