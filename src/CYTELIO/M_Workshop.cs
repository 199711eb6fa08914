/*
 * Model for the workshop table built on the SQL Server base model. Its constructor sets the table
 * name that every inherited query uses.
 */
using CYTELIO;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public class M_Workshop : _adoModel_MSSQL
    {
        public M_Workshop()
        {
            table_name = "workshop";
        }
        public void bind_CB(ComboBox CB, string select_item = "", string where = "")
        {
            // Rows are ordered by the sequence column. An empty select_item leaves nothing
            // selected, and any other value selects the row whose id equals it.
            DataTable dt = get_list(where, "order by sequence asc");
            CB.DataSource = dt;
            CB.DisplayMember = "workshop";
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
        public string get_workshop_name(string ws_id)
        {
            string workshop_name = string.Empty;
            // The id is quoted with single quotes doubled and passed as a condition, and an
            // unknown id yields an empty name.
            Dictionary<string, string> item = get_item("and id='" + (ws_id ?? "").Replace("'", "''") + "'", 0);
            if (item.Count > 0)
            {
                workshop_name = item["workshop"];
            }
            return workshop_name;
        }
    }
}
