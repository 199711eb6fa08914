/*
 * Dialog that adds or edits one SOP_PC_Info row, holding a PC's workshop, line, station, code and
 * IP. The caller sets stat and edit_id, and for edits workshop_ID, line_NO and station_ID, before
 * showing it; Load preselects those in three cascading lists. Changing the workshop reloads lines
 * and clears stations, and changing the line reloads stations. On submit the row is inserted or
 * updated, a summary with its id goes to DelegateHelper so a listening grid can refresh, and the
 * dialog closes.
 */
using System;
using System.Collections.Generic;

namespace CYTELIO.Forms.esop
{
    /// <summary>
    /// SOP电脑客户端新增 / 修改
    /// </summary>
    public partial class Sop_Pc_Info_Revision_frm : _public_Form
    {
        /// <summary>
        /// Wrapper for the SOP_PC_Info table, used for the insert.
        /// </summary>
        PublicModelTables m_sop_pc_info = new PublicModelTables("SOP_PC_Info");
        M_Workshop m_workshop = new M_Workshop();
        M_Factory_Line_Info m_factory_line_info = new M_Factory_Line_Info();
        M_Station m_station = new M_Station();

        /// <summary>
        /// 0 新增，1 修改 edit_id 这一行；修改时列表设好车间、产线和工位
        /// </summary>
        public int stat = 0;
        /// <summary>
        /// Row to update when stat is 1. Its number is also the id reported after a successful
        /// save.
        /// </summary>
        public string edit_id = "0";
        /// <summary>
        /// Preset line code, used as the selected line and as the station filter.
        /// </summary>
        public string line_NO = "";
        public string workshop_ID = "";
        public string workshop = "";
        public string station_ID = "";

        public Sop_Pc_Info_Revision_frm()
        {
            InitializeComponent();
        }

        private void Sop_Pc_Info_Revision_frm_Load(object sender, EventArgs e)
        {
            m_workshop.bind_CB(CB_workshop, "", "");
            // Without a numeric workshop_ID, such as "" for a new record, lines and stations stay
            // empty until a workshop is picked.
            if (int.TryParse(workshop_ID, out int ws_id))
            {
                // id 列是 int，按 int 选中
                CB_workshop.SelectedValue = ws_id;
                m_factory_line_info.bind_CB(CB_factory_line, line_NO ?? "", " and ws_id=" + ws_id);
                // Doubling quotes keeps the code inside the SQL literal, so A'1 becomes 'A''1'.
                m_station.bind_CB(CB_station, "", " and Line_NO='" + (line_NO ?? "").Replace("'", "''") + "'");
                // An unparsable station_ID leaves st_id at 0.
                int.TryParse(station_ID, out int st_id);
                CB_station.SelectedValue = st_id;
            }
            // Handlers are attached after the preselection, so the initial selections don't reload
            // lines or clear the preset station.
            CB_workshop.SelectedIndexChanged += CB_workshop_SelectedIndexChanged;
            CB_factory_line.SelectedIndexChanged += CB_factory_line_SelectedIndexChanged;
            BTN_submit.Text = stat == 1 ? "保存" : "提交";
        }

        private void CB_workshop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CB_workshop.Text))
            {
                m_factory_line_info.bind_CB(CB_factory_line, "", " and ws_id=" + CB_workshop.SelectedValue);
                // Stations are cleared because they belonged to the previous workshop's line.
                CB_station.DataSource = null;
            }
        }

        private void CB_factory_line_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CB_factory_line.Text))
            {
                m_station.bind_CB(CB_station, "", " and Line_NO='" + CB_factory_line.SelectedValue + "'");
            }
        }

        private void BTN_submit_Click(object sender, EventArgs e)
        {
            // An empty list gives a null SelectedValue, for example after a workshop change clears
            // the stations.
            if (CB_workshop.SelectedValue == null || CB_factory_line.SelectedValue == null || CB_station.SelectedValue == null)
            {
                GenericHelp.msgbox("请选择车间、产线和工位");
                return;
            }
            if (string.IsNullOrEmpty(TB_pc_code.Text.Trim()))
            {
                GenericHelp.msgbox("电脑编号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(TB_ip.Text.Trim()))
            {
                GenericHelp.msgbox("IP地址不能为空");
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("Workshop_ID", CB_workshop.SelectedValue.ToString());
            data.Add("Workshop", CB_workshop.Text);
            data.Add("Line_NO", CB_factory_line.SelectedValue.ToString());
            data.Add("station_ID", CB_station.SelectedValue.ToString());
            data.Add("PC_Code", TB_pc_code.Text.Trim());
            data.Add("IP", TB_ip.Text.Trim());
            data.Add("stat", "1");
            int id;
            // For an insert, insert_db's return becomes the id. For an update, the id is edit_id
            // on success and 0 on failure, so the check below catches both failures.
            if (stat == 0)
            {
                id = m_sop_pc_info.insert_db(data);
            }
            else
            {
                id = Page.Sop_Pc_Dtail.UpdateById(m_sop_pc_info, data, edit_id) ? Convert.ToInt32(edit_id) : 0;
            }
            if (id <= 0)
            {
                GenericHelp.msgbox(stat == 0 ? "添加失败" : "保存失败");
                return;
            }
            // Summary for the listening grid, carrying display texts rather than ids for workshop,
            // line and station.
            Dictionary<string, string> item = new Dictionary<string, string>();
            item.Add("workshop", CB_workshop.Text);
            item.Add("line_no", data["Line_NO"]);
            item.Add("line_name", CB_factory_line.Text);
            item.Add("process_name", CB_station.Text);
            item.Add("pc_code", data["PC_Code"]);
            item.Add("ip", data["IP"]);
            GenericHelp.msgbox(stat == 0 ? "添加成功" : "保存成功");
            // Mode 1 reports an added row and mode 2 an edited one, each with its id.
            DelegateHelper.Instance.OnESopDataGridViewRefresh(item, id, stat == 0 ? 1 : 2);
            Close();
        }
    }
}
