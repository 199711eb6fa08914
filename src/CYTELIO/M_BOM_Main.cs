/*
 * Reads the BOM_Main table: bind_CB fills a combo box whose display text is code|name|version, and
 * get_BOMId splits text in that same form back into its three parts to look up the row's Id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO
{
    public class M_BOM_Main : _adoModel_MSSQL
    {
        public M_BOM_Main() { table_name = "BOM_Main"; }
        // 获取BOM的ID
        public string get_BOMId(string BOMInformation)
        {
            // Needs at least three pieces, in code, name, version order; fewer pieces throw
            // IndexOutOfRangeException.
            string[] Arr = BOMInformation.Split('|');
            string id = string.Empty;
            Dictionary<string, string> dic = get_item($"and BOMCode='{Arr[0].Replace("'", "''")}' and BOMName='{Arr[1].Replace("'", "''")}'  and Version='{Arr[2].Replace("'", "''")}' ", 0);
            // With no match, the empty string is returned.
            if (dic.Count > 0)
            {
                id = dic["Id"];
            }
            return id;
        }

        public void bind_CB(System.Windows.Forms.ComboBox CB, string select_item = "", string where = "")
        {
            string strsql = $"select * from BOM_Main where 1=1 ";
            // The where text is placed after where 1=1, so it must begin with and.
            System.Data.DataTable dt = get_sql_list(strsql + " " + where + "  order by Id asc");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the loaded BOMName values change. For example, A1, Pack and V2 show as
                // A1|Pack|V2.
                dt.Rows[i]["BOMName"] = dt.Rows[i]["BOMCode"].ToString() + "|" + dt.Rows[i]["BOMName"].ToString() + "|" + dt.Rows[i]["Version"].ToString();
            }
            CB.DataSource = dt;
            CB.DisplayMember = "BOMName";//选项名称
            CB.ValueMember = "id";//选项值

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
