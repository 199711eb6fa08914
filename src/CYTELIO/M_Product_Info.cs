/*
 * Model for the Product_Info table. get_model_name returns a product's name for a code. bind_CB
 * fills a ComboBox ordered by CreateTime, whose items read as the code in 【】 brackets followed by
 * the name, with ProductCode as the value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO
{
    public class M_Product_Info : _adoModel_MSSQL
    {
        public M_Product_Info()
        {
            table_name = "Product_Info";
        }
        public string get_model_name(string productcode)
        {
            string result = string.Empty;
            // Quotes in the code are doubled before it goes into the filter, and a null code
            // becomes ProductCode=''. An empty dictionary leaves the result as an empty string.
            Dictionary<string, string> dic = this.get_item($"and ProductCode='{productcode?.Replace("'", "''")}'");
            if (dic.Count > 0)
            {
                result = dic["ProductName"];
            }
            return result;
        }
        public void bind_CB(ComboBox CB, string select_tag = "", string where = "")
        {
            var dt = this.get_list(where, "order by CreateTime asc");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // ProductCode "P7" with ProductName "Cell" displays as 【P7】Cell; the value bound
                // to the ComboBox stays P7.
                dt.Rows[i]["ProductName"] = "【" + dt.Rows[i]["ProductCode"].ToString() + "】" + dt.Rows[i]["ProductName"].ToString();
            }

            CB.DataSource = dt;
            CB.DisplayMember = "ProductName";
            CB.ValueMember = "ProductCode";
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
