/*
 * Model for the pack_grade_Info table. get_model_name looks up a model's name by its code. bind_CB
 * fills a ComboBox whose items show the code in 【】 brackets followed by the name, with the code as
 * the value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYTELIO;

namespace CYTELIO
{
    public class M_Pack_Grade_Info : _adoModel_MSSQL
    {
        public M_Pack_Grade_Info()
        {
            table_name = "pack_grade_Info";
        }
        public string get_model_name(string modelcode)
        {
            string result = string.Empty;
            // Single quotes are doubled before the code is placed in the filter, and a null
            // modelcode gives an empty literal. When no row matches, the result stays an empty
            // string.
            Dictionary<string, string> dic = this.get_item($"and modelcode='{modelcode?.Replace("'", "''")}'");
            if (dic.Count > 0)
            {
                result = dic["modelname"];
            }
            return result;
        }
        public void bind_CB(ComboBox CB, string select_mi = "", string where = "")
        {
            var dt = this.get_list(where, "order by modelcode asc");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the display column of the bound table changes: modelcode "A1" with
                // modelname "Std" shows as 【A1】Std, while SelectedValue still yields A1.
                dt.Rows[i]["modelname"] = "【" + dt.Rows[i]["modelcode"].ToString() + "】" + dt.Rows[i]["modelname"].ToString();
            }

            CB.DataSource = dt;
            CB.DisplayMember = "modelname";
            CB.ValueMember = "modelcode";
            if (select_mi == "")
            {
                CB.SelectedIndex = -1;
            }
            else
            {
                CB.SelectedValue = select_mi;
            }
        }
    }
}
