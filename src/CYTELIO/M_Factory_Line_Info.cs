/*
 * Model for the factory_line_info table; bind_CB binds its rows to a ComboBox sorted by LINE_NO,
 * showing LINE_NAME with Line_No as the value, and leaves nothing selected unless select_item is
 * given.
 */
using CYTELIO;
using System.Windows.Forms;

namespace CYTELIO
{
    public class M_Factory_Line_Info : _adoModel_MSSQL
    {
        public M_Factory_Line_Info()
        {
            table_name = "factory_line_info";
        }
		public void bind_CB(ComboBox CB, string select_item = "", string where = "")
		{
			var dt = this.get_list(where, "order by LINE_NO asc");

			CB.DataSource = dt;
			CB.DisplayMember = "LINE_NAME";
			CB.ValueMember = "Line_No";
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
