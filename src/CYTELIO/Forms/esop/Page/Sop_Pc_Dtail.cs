/*
 * Form for editing the device-port rows in SOP_PC_Detail that belong to one PC, whose id the
 * caller puts in m_id. On load it binds the port-type and device-type lists, fills the grid from
 * the database and puts the editor in add mode. A grid click copies a row into the editor and sets
 * edit_id, so submit updates that row; with edit_id "0", submit inserts instead. After each
 * successful insert, update or delete, the grid reloads and the editor resets. UpdateById is
 * static and is also used by the PC info form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CYTELIO.Common;
using CYTELIO.Models.EnumModel;

namespace CYTELIO.Forms.esop.Page
{
    /// <summary>
    /// 配置端口参数：一台ESOP电脑（m_id）的设备端口，一行一台设备
    /// </summary>
    public partial class Sop_Pc_Dtail : _public_Form
    {
        /// <summary>
        /// 测试仪（绝缘耐压测试仪）不在 ModelType 里，设备类型记为 EsopPortType.测试仪 的值
        /// </summary>
        public const int TesterType = (int)EsopPortType.测试仪;

        /// <summary>
        /// Wrapper for the SOP_PC_Detail table, used for inserts, deletes and the grid's column
        /// formatting.
        /// </summary>
        PublicModelTables m_SOP_PC_Detail = new PublicModelTables("SOP_PC_Detail");
        /// <summary>
        /// Parent PC id. It must be set before Load, because GetPorts filters by it and every
        /// insert writes it.
        /// </summary>
        public string m_id = "";
        public string m_line_no = "";
        /// <summary>
        /// Id of the row being edited, or "0" in add mode. Submit uses it to choose insert or
        /// update, and delete requires it.
        /// </summary>
        string edit_id = "0";
        /// <summary>
        /// Raw rows as last loaded, still holding numeric codes. CellClick looks up rows here by
        /// grid row index.
        /// </summary>
        DataTable ports;
        /// <summary>
        /// Each option's Value is the enum's number as text, which is what gets stored in the
        /// database.
        /// </summary>
        List<ComboboxItem> port_types = EnumItems(typeof(EsopPortType));
        List<ComboboxItem> device_types = EnumItems(typeof(ModelType));

        public Sop_Pc_Dtail()
        {
            InitializeComponent();
            // The tester is not a ModelType member, so its item is appended last, with
            // EsopPortType's description and number.
            device_types.Add(new ComboboxItem { Display = EmumDesc.ToDesc(EsopPortType.测试仪), Value = TesterType.ToString() });
        }

        private static List<ComboboxItem> EnumItems(Type type)
        {
            // Each member becomes Display = its description and Value = its integer as text, in
            // Enum.GetValues order.
            return Enum.GetValues(type).Cast<Enum>().Select(t => new ComboboxItem { Display = EmumDesc.ToDesc(t), Value = EmumDesc.ToStringDesc(t) }).ToList();
        }

        /// <summary>
        /// 一台电脑的设备端口
        /// </summary>
        public static DataTable GetPorts(string m_id)
        {
            DataTable dt = new DataTable();
            // Filtered by a parameterised m_id and ordered by id, so rows keep the same order
            // between reloads.
            using (SqlDataAdapter da = new SqlDataAdapter("select * from SOP_PC_Detail where m_id=@m_id order by id", GenericHelp.constr))
            {
                da.SelectCommand.Parameters.AddWithValue("@m_id", m_id);
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 按 id 更新一行，值都用参数
        /// </summary>
        public static bool UpdateById(PublicModelTables table, Dictionary<string, string> data, string id)
        {
            // Values go through parameters and column names are joined into the SQL. For example,
            // {port:"502"} with id "7" gives "update T set port=@port where id=@id" with @port=502
            // and @id=7.
            Dictionary<string, string> pars = data.ToDictionary(k => "@" + k.Key, k => k.Value);
            pars.Add("@id", id);
            string sql = "update " + table.table_name + " set " + string.Join(",", data.Keys.Select(k => k + "=@" + k)) + " where id=@id";
            // The statement is sent as a one-entry batch, and ExecuteSqlTran's bool result is
            // returned.
            return table.ExecuteSqlTran(new Dictionary<string, Dictionary<string, string>> { { sql, pars } });
        }

        private void Sop_Pc_Dtail_Load(object sender, EventArgs e)
        {
            Text = "配置端口参数（产线 " + m_line_no + "）";
            // SelectedValue then returns the item's Value text, which submit stores and CellClick
            // sets.
            CB_port_type.DisplayMember = CB_device_type.DisplayMember = "Display";
            CB_port_type.ValueMember = CB_device_type.ValueMember = "Value";
            CB_port_type.DataSource = port_types;
            CB_device_type.DataSource = device_types;
            bind();
            init();
        }

        private static string Display(List<ComboboxItem> list, object value)
        {
            // Maps a stored code to its description. A code missing from the list shows as the raw
            // value, so "3" shows the item whose Value is "3" if one exists, else "3".
            return list.FirstOrDefault(t => t.Value == value.ToString())?.Display ?? value.ToString();
        }

        private void bind()
        {
            ports = GetPorts(m_id);
            Dictionary<string, string> ls_dgv = new Dictionary<string, string>();
            ls_dgv.Add("id", "ID");
            ls_dgv.Add("port_type", "端口类型");
            ls_dgv.Add("device_type", "设备类型");
            ls_dgv.Add("device_name", "设备名称");
            ls_dgv.Add("address", "地址/COM口");
            ls_dgv.Add("port", "端口/波特率");
            DataTable main_dt = m_SOP_PC_Detail.format_dt(ports, ls_dgv);
            foreach (DataRow row in main_dt.Rows)
            {
                // Codes are swapped for descriptions in the display copy only; ports keeps the raw
                // codes for editing.
                row["端口类型"] = Display(port_types, row["端口类型"]);
                row["设备类型"] = Display(device_types, row["设备类型"]);
            }
            dataGridView1.DataSource = main_dt;
            GenericHelp.DGV_auto_width(dataGridView1);
        }

        private void init()
        {
            edit_id = "0";
            TB_device_name.Text = "";
            TB_address.Text = "";
            TB_port.Text = "";
            BTN_submit.Text = "提交";
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1, and the upper bound keeps the index inside ports.
            if (e.RowIndex < 0 || e.RowIndex >= ports.Rows.Count)
            {
                return;
            }
            DataRow row = ports.Rows[e.RowIndex];
            edit_id = row["id"].ToString();
            // Codes are set as strings to match the ComboboxItem Value strings.
            CB_port_type.SelectedValue = row["port_type"].ToString();
            CB_device_type.SelectedValue = row["device_type"].ToString();
            TB_device_name.Text = row["device_name"].ToString();
            TB_address.Text = row["address"].ToString();
            TB_port.Text = row["port"].ToString();
            BTN_submit.Text = "保存";
        }

        private void BTN_submit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TB_address.Text.Trim()))
            {
                GenericHelp.msgbox("地址或COM口不能为空");
                return;
            }
            // Only whole numbers pass. " 9600 " becomes 9600, while "9600.0" is rejected.
            if (!int.TryParse(TB_port.Text.Trim(), out int port))
            {
                GenericHelp.msgbox("端口或波特率必须是数字");
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("m_id", m_id);
            data.Add("port_type", CB_port_type.SelectedValue.ToString());
            data.Add("device_type", CB_device_type.SelectedValue.ToString());
            // A blank name falls back to the selected device type's display text.
            data.Add("device_name", TB_device_name.Text.Trim() == "" ? CB_device_type.Text : TB_device_name.Text.Trim());
            data.Add("address", TB_address.Text.Trim());
            data.Add("port", port.ToString());
            // With edit_id "0" this inserts, and success means insert_db returned a positive
            // value; otherwise it updates that id. The messages read edit_id before init resets
            // it, so they match the action taken.
            if (edit_id == "0" ? m_SOP_PC_Detail.insert_db(data) > 0 : UpdateById(m_SOP_PC_Detail, data, edit_id))
            {
                GenericHelp.msgbox(edit_id == "0" ? "添加成功" : "保存成功");
                // Reload first, then reset: the saved row appears and the editor goes back to add
                // mode.
                bind();
                init();
            }
            else
            {
                GenericHelp.msgbox(edit_id == "0" ? "添加失败" : "保存失败");
            }
        }

        private void BTN_new_Click(object sender, EventArgs e)
        {
            init();
        }

        private void BTN_del_Click(object sender, EventArgs e)
        {
            // A row must be picked through CellClick before it can be deleted.
            if (edit_id == "0")
            {
                GenericHelp.msgbox("请选择要删除的行");
                return;
            }
            if (MessageBoxBingLing.Show(this, "确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                m_SOP_PC_Detail.delete_item(edit_id);
                bind();
                init();
            }
        }
    }
}
