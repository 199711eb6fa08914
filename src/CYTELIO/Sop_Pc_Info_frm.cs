/*
 * Lists SOP client PC records in a grid, with filtering, adding, editing, single and batch
 * deletion, and opening per-PC port settings. Load puts a checkbox column at grid index 0, fills
 * the workshop combo and wires the cascading workshop, line and station combos. It then calls bind
 * to run the query and show the list, and init to clear the inputs. Add and edit open a modal
 * revision form and do not rebind afterwards. PartialRefresh, subscribed on the shared
 * DelegateHelper instance and removed on close, patches the grid in place without a new query.
 * Deletes remove the main rows and their SOP_PC_Detail rows, then rebind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CYTELIO.Forms.esop.Page;

namespace CYTELIO
{
    public partial class Sop_Pc_Info_frm : _public_Form
    {
        /// <summary>
        /// Table wrapper for the main records; its get_sql_list, format_dt, get_item and delete
        /// calls drive the list and deletions.
        /// </summary>
        PublicModelTables m_sop_pc_info = new PublicModelTables("sop_pc_info");
        /// <summary>
        /// Table wrapper for the detail rows keyed by m_id, deleted together with their parent
        /// record.
        /// </summary>
        PublicModelTables m_SOP_PC_Detail = new PublicModelTables("SOP_PC_Detail");
        M_Factory_Line_Info m_factory_line_info = new M_Factory_Line_Info();
        M_Station m_station = new M_Station();
        /// <summary>
        /// Set to the row id by the edit handler and reset to "0" by init, together with stat (1 =
        /// edit, 0 = add).
        /// </summary>
        string edit_id = string.Empty;
        /// <summary>
        /// The table bound to the grid by bind; PartialRefresh adds rows to it for type 1 updates.
        /// </summary>
        DataTable main_dt;
        int stat;
        M_Workshop m_workshop = new M_Workshop();
        string sqlwhere = "";
        private bool isFactoryLineBound = false;

        /// <summary>
        /// SOP客户端配置登记
        /// </summary>
        public Sop_Pc_Info_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sop_pc_info_frm_Load(object sender, EventArgs e)
        {
            {//增加多选CheckBox列   这里的列索引从0开始
                // The checkbox column is added before any DataSource is set, so it stays at index
                // 0. Ch_OnCheckBoxClicked1 and Btn_Del read it as Cells[0], and PartialRefresh
                // counts the bound columns from index 1.
                DataGridViewCheckBoxColumn chkColumn = new DataGridViewCheckBoxColumn();
                chkColumn.Name = "check";
                dataGridView1.Columns.Add(chkColumn);
                DatagridViewCheckBoxHeaderCell header = new DatagridViewCheckBoxHeaderCell();
                header.Value = "";
                // Associate an event handler with the OnCheckBoxClicked event.
                header.OnCheckBoxClicked += Ch_OnCheckBoxClicked1;
                dataGridView1.Columns[0].HeaderCell = header;
            }

            // The SelectedIndexChanged handlers are attached after this call, so the selection
            // bind_CB makes does not fill the line or station combos.
            m_workshop.bind_CB(CB_workshop, "", "");
            DelegateHelper.Instance.SopDataGridViewRefresh += PartialRefresh;
            CB_workshop.SelectedIndexChanged += CB_workshop_SelectedIndexChanged1;
            CB_factory_line.SelectedIndexChanged += CB_factory_line_SelectedIndexChanged1;

            // bind runs before init, so the first query filters by whatever selection bind_CB left
            // in CB_workshop.
            bind();
            init();
        }

        /// <summary>
        /// type 1 appends a new row built from item, with id as its ID; type 2 overwrites the cells
        /// of the grid row whose ID equals id. Any other type does nothing. A missing key in item
        /// throws, and the catch shows the message.
        /// </summary>
        public void PartialRefresh(Dictionary<string, string> item, int id, int type = 0)
        {
            try
            {
                if (type == 1)
                {
                    DataRow row = main_dt.NewRow();
                    row["ID"] = id;
                    row["车间"] = item["workshop"];
                    row["产线编号"] = item["line_no"];
                    row["产线名称"] = item["line_name"];
                    row["工位名称"] = item["process_name"];
                    row["电脑编号"] = item["pc_code"];
                    row["IP地址"] = item["ip"];
                    StaticHelpClass.RefreshItem(main_dt, row);
                    // Scrolls the grid so the last row of main_dt, where the new record is
                    // expected, comes into view.
                    this.dataGridView1.FirstDisplayedScrollingRowIndex = main_dt.Rows.Count - 1;
                }
                else if (type == 2)
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Cell 1 is taken as the ID and cells 2 to 7 as workshop through IP, the
                        // order of the column map in bind after the checkbox column. Only the
                        // first match is updated.
                        if (dataGridView1.Rows[i].Cells[1].Value != null && dataGridView1.Rows[i].Cells[1].Value.ToString() == id.ToString())
                        {
                            dataGridView1.Rows[i].Cells[2].Value = item["workshop"];
                            dataGridView1.Rows[i].Cells[3].Value = item["line_no"];
                            dataGridView1.Rows[i].Cells[4].Value = item["line_name"];
                            dataGridView1.Rows[i].Cells[5].Value = item["process_name"];
                            dataGridView1.Rows[i].Cells[6].Value = item["pc_code"];
                            dataGridView1.Rows[i].Cells[7].Value = item["ip"];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxBingLing.Show(ex.Message);
            }
        }

        /// <summary>
        /// A null state is ignored. Otherwise every row's checkbox is set to the header's state.
        /// </summary>
        void Ch_OnCheckBoxClicked1(bool? state)
        {
            if (state != null)
            {
                // Commits a checkbox still in edit mode, so that cell does not keep its old value
                // after the loop.
                dataGridView1.EndEdit();
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    dr.Cells[0].Value = state;
                }
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bind()
        {
            sqlwhere = "";
            // A filter is added only when its input is non-empty, so empty inputs list every
            // record.
            if (!string.IsNullOrEmpty(CB_workshop.Text))
            {
                sqlwhere += string.Format("and sp.Workshop_id = '{0}'", CB_workshop.SelectedValue);
            }
            if (!string.IsNullOrEmpty(CB_factory_line.Text))
            {
                sqlwhere += string.Format("and sp.Line_no = '{0}'", CB_factory_line.SelectedValue);
            }
            if (!string.IsNullOrEmpty(CB_station.Text))
            {
                sqlwhere += string.Format("and sp.station_id = '{0}'", CB_station.SelectedValue);
            }

            if (!string.IsNullOrEmpty(TB_pc_code.Text))
            {
                // Single quotes are doubled for the SQL literal, so "A'1" becomes "and PC_Code
                // like '%A''1%'", a substring match.
                sqlwhere += "and PC_Code like '%" + TB_pc_code.Text.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(TB_ip.Text))
            {
                sqlwhere += "and IP like '%" + TB_ip.Text.Replace("'", "''") + "%'";
            }
            string sql = @"select sp.*,p.Process_Name,l.LINE_NAME as LineName from SOP_PC_Info sp
                        left join FACTORY_LINE_INFO l on l.LINE_NO=sp.Line_NO
                        left join STATION s on s.id=sp.STATION_ID
                        left join Process p on p.ID=s.PROCESS_ID
                        where 1=1  " + sqlwhere + "  order by pc_code";

            DataTable dt = m_sop_pc_info.get_sql_list(sql);
            Dictionary<string, string> ls_dgv = new Dictionary<string, string>();
            ls_dgv.Add("id", "ID");
            ls_dgv.Add("workshop", "车间");
            ls_dgv.Add("line_no", "产线编号");
            ls_dgv.Add("LineName", "产线名称");
            ls_dgv.Add("Process_Name", "工位名称");
            ls_dgv.Add("pc_code", "电脑编号");
            ls_dgv.Add("ip", "IP地址");
            ls_dgv.Add("stat", "状态");
            // The column map renames the query columns to the grid headers; its order sets the
            // cell indices that PartialRefresh relies on.
            main_dt = m_sop_pc_info.format_dt(dt, ls_dgv);
            dataGridView1.DataSource = main_dt;
            GenericHelp.DGV_auto_width(dataGridView1);
            // Set after the automatic sizing so the checkbox column stays narrow.
            dataGridView1.Columns[0].Width = 50;
            LB_total.Text = "列表共有 " + dt.Rows.Count + " 行";
            sqlwhere = "";
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void init()
        {
            // Resetting CB_workshop to -1 raises its handler, but with empty text it does not
            // rebind the line combo.
            CB_factory_line.SelectedIndex = -1;
            CB_workshop.SelectedIndex = -1;
            CB_station.SelectedIndex = -1;
            TB_ip.Text = "";
            TB_pc_code.Text = "";
            stat = 0;
            edit_id = "0";
            BTN_submit.Text = "新增";
        }

        /// <summary>
        /// 修改选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            // get_item returns an empty dictionary for a missing record, so the Count check skips
            // the dialog in that case.
            Dictionary<string, string> ls = m_sop_pc_info.get_item("and id='" + id + "'", 0);
            if (ls.Count > 0)
            {
                Forms.esop.Sop_Pc_Info_Revision_frm f = new Forms.esop.Sop_Pc_Info_Revision_frm();
                f.stat = 1;
                f.edit_id = id;
                f.line_NO = ls["Line_NO"];
                f.workshop_ID = ls["Workshop_ID"];
                f.workshop = ls["Workshop"];
                f.station_ID = ls["station_ID"];
                f.TB_pc_code.Text = ls["PC_Code"];
                f.TB_ip.Text = ls["IP"];
                f.Text = "SOP电脑客户端修改";
                edit_id = id;
                stat = 1;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            if (MessageBoxBingLing.Show(this, "确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                m_sop_pc_info.delete_item(id);
                // The detail rows are removed with a parameterized statement after the main
                // record, and the list is then requeried and the inputs cleared.
                m_SOP_PC_Detail.ExecuteSqlTran(new Dictionary<string, Dictionary<string, string>> { { "DELETE SOP_PC_Detail WHERE m_id=@m_id", new Dictionary<string, string> { { "@m_id", id } } } });
                bind();
                init();
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_submit_Click(object sender, EventArgs e)
        {
            // Opens the revision form in add mode (stat 0) as a modal dialog; the grid is not
            // requeried when it closes.
            Forms.esop.Sop_Pc_Info_Revision_frm f = new Forms.esop.Sop_Pc_Info_Revision_frm();

            f.Text = "SOP电脑客户端新增";
            f.stat = 0;
            f.ShowDialog();
        }

        private void CB_workshop_SelectedIndexChanged1(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CB_workshop.Text))
            {
                // Reloads the lines for the chosen workshop and empties the station combo, whose
                // old stations belong to the previous line.
                m_factory_line_info.bind_CB(CB_factory_line, "", " and ws_id=" + CB_workshop.SelectedValue);
                CB_station.SelectedIndex = -1;
                if (CB_station.DataSource != null)
                {
                    // DataSource is cleared first because Items.Clear cannot run while the combo
                    // is data bound.
                    CB_station.DataSource = null;
                    CB_station.Items.Clear();
                }
            }
        }

        private void CB_factory_line_SelectedIndexChanged1(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CB_factory_line.Text))
            {
                // Loads the stations of the selected line; an empty line text leaves the station
                // combo unchanged.
                m_station.bind_CB(CB_station, "", " and Line_NO='" + CB_factory_line.SelectedValue + "'");
            }
        }

        private void 绑定设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            Dictionary<string, string> em = m_sop_pc_info.get_item("and id='" + id + "'", 0);
            // Opens the port settings as a non-modal MDI child, passing the record id and its line
            // number.
            var f = new Sop_Pc_Dtail() { MdiParent = GenericHelp.main_form, m_id = id, m_line_no = em["line_no"] };
            f.Show();
        }

        /// <summary>
        /// 为DataGridView中的行控制右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Makes the right-clicked row current, so the menu handlers that read
                    // CurrentRow act on that row. A header click (RowIndex -1) leaves the current
                    // row unchanged but still shows the menu.
                    this.dataGridView1.ClearSelection();
                    this.dataGridView1.Rows[e.RowIndex].Selected = true;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            // Builds an IN list from checked rows; EditedFormattedValue also counts a checkbox
            // still being edited. With IDs 5 and 9 checked, ids is "'5','9'," trimmed to
            // "'5','9'", giving " and Id in ('5','9')".
            string sql = " and Id in (";
            string ids = string.Empty;
            string sss = string.Empty;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if ((bool)dataGridView1.Rows[i].Cells[0].EditedFormattedValue)
                {
                    sss = dataGridView1.Rows[i].Cells["ID"].Value.ToString();
                    ids = ids + "'" + sss + "',";
                }
            }
            ids = ids.Trim(',');
            if (!string.IsNullOrEmpty(ids))
            {
                sql += ids + ")";
                if (MessageBoxBingLing.Show(this, "确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The details are deleted only after the main rows succeed; the success
                    // message and rebind appear only if both deletes return true.
                    if (m_sop_pc_info.delete(sql))
                    {
                        string siu = " and m_id in(" + ids + ")";
                        if (m_SOP_PC_Detail.delete(siu))
                        {
                            GenericHelp.msgbox("删除成功");
                            bind();
                        }
                    }
                }
            }
            else
            {
                GenericHelp.msgbox("请选择要删除的行");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            bind();
        }

        private void Sop_Pc_Info_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes so the shared DelegateHelper instance no longer calls into this closed
            // form; Load subscribes once per open.
            if (DelegateHelper.Instance.SopDataGridViewRefresh != null)
                DelegateHelper.Instance.SopDataGridViewRefresh -= PartialRefresh;
        }
    }
}
