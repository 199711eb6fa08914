/*
 * Lists, adds, edits, enables and disables Sorting-type rows of the "Cell_Grade_Info" table
 * through a PublicModelTables wrapper, and exports the listed rows to an Excel file. On load, the
 * public fields ProductCode, ProductName, ModelCode and ModelName fill the read-only header boxes,
 * and bind() fills the grid filtered by that model code. Saving checks the required boxes, then
 * inserts while stat is 0 or 3 or updates the row held in edit_id otherwise. The "修改此项" menu item
 * loads a row through edit() and sets stat to 1, which switches saving to update. Each successful
 * write calls bind() again, which rebuilds main_dt, the table that the export copies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Cell_Grade_Info_list_frm : _public_Form
    {
        public Cell_Grade_Info_list_frm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Table wrapper used for every read and write here; each call passes a where fragment that
        /// begins with " and ".
        /// </summary>
        PublicModelTables m_Cell_Grade_Info = new PublicModelTables("Cell_Grade_Info");

        /// <summary>
        /// Holds the grid contents from the last bind(), with the Chinese header names and state
        /// labels, so the export writes what was last shown rather than re-reading the database.
        /// </summary>
        DataTable main_dt = new DataTable();
        /// <summary>
        /// Builds the filter, queries the table, renames the columns through format_dt with dic,
        /// turns state codes into labels, binds the grid and updates the row count label.
        /// </summary>
        public void bind()
        {
            // A non-empty model code box becomes a substring LIKE match with single quotes
            // doubled, and type='Sorting' is always appended; for example "A'1" gives " and
            // ModelCode like '%A''1%' and type='Sorting'", while an empty box leaves only the type
            // filter.
            string where = "";

            if (!string.IsNullOrEmpty(TB_ModelCode.Text))
            {
                where = " and ModelCode like '%" + TB_ModelCode.Text.Trim().Replace("'", "''") +
                        "%'";
            }

            where += " and type='Sorting'";
            // Sorted by ModelName, then newest id first within each name.
            var dt = m_Cell_Grade_Info.get_list(where, "order by ModelName,id desc");

            // Keys are database column names and values become the grid headers; later code finds
            // cells by the header names "状态", "档位" and "ID", so changing those values breaks the
            // state mapping, the menu handlers and edit selection.
            var dic = new Dictionary<string, string>();
            dic.Add("ID", "ID");
            dic.Add("ProductCode", "产品编号");
            dic.Add("ProductName", "产品名称");
            dic.Add("ModelCode", "型号编码");
            dic.Add("ModelName", "型号名称");
            dic.Add("grade", "档位");
            dic.Add("voltage_min", "电压最小值(V)");
            dic.Add("voltage_max", "电压最大值(V)");
            dic.Add("VoltDValueMin", "压差最小值");
            dic.Add("VoltDValueMax", "压差最大值");
            dic.Add("TempMin", "温度最小值");
            dic.Add("TempMax", "温度最大值");
            dic.Add("TempDValueMin", "温差最小值");
            dic.Add("TempDValueMax", "温差最大值");

            dic.Add("voltage_offset", "电压补偿值(V)");
            
            dic.Add("state", "状态");
            dic.Add("addtime", "创建日期");
            dic.Add("updatetime", "修改日期");
            dic.Add("remark", "备注");

            main_dt = m_Cell_Grade_Info.format_dt(dt, dic);

            // Codes "0", "1" and "2" become 禁用, 正常 and 使用中; any other value is left as stored. The
            // enable and disable handlers compare against the 使用中 label, so that text must match.
            for (int i = 0; i < main_dt.Rows.Count; i++)
            {
                if (main_dt.Rows[i]["状态"].ToString().Trim() == "0") main_dt.Rows[i]["状态"] = "禁用";
                else if(main_dt.Rows[i]["状态"].ToString().Trim() == "1") main_dt.Rows[i]["状态"] = "正常";
                else if (main_dt.Rows[i]["状态"].ToString().Trim() == "2") main_dt.Rows[i]["状态"] = "使用中";
                // The grade column is shown as "OK" on every row whatever is stored; adding() and
                // saving() both write "1".
                main_dt.Rows[i]["档位"] = "OK";
            }

            dataGridView1.DataSource = main_dt;
            // The first two grid columns get fixed widths before GenericHelp.DGV_auto_width is
            // applied.
            dataGridView1.Columns[0].Width = 150;
            dataGridView1.Columns[1].Width = 250;
            GenericHelp.DGV_auto_width(dataGridView1);

            // The count comes from the raw query result dt.
            LB_total.Text = "列表共有 " + dt.Rows.Count + " 行";
        }

        /// <summary>
        /// The model code, voltage, resistance and grade boxes are trimmed back into themselves and
        /// then checked in order; the first empty one shows a message and stops the save. The four
        /// difference boxes are checked untrimmed, so text made only of spaces passes. The hidden
        /// resistance boxes start as "0", so they pass unless cleared. Any exception is passed to
        /// Log.ExceptionTips.
        /// </summary>
        private void BTN_submit_Click(object sender, EventArgs e)
        {
            try
            {
                TB_ModelCode.Text = TB_ModelCode.Text.Trim();

                TB_VoltageMin.Text = TB_VoltageMin.Text.Trim();
                TB_VoltageMax.Text = TB_VoltageMax.Text.Trim();
                TB_ResistanceMin.Text = TB_ResistanceMin.Text.Trim();
                TB_ResistanceMax.Text = TB_ResistanceMax.Text.Trim();
                TB_grade.Text = TB_grade.Text.Trim();

                if (TB_ModelCode.Text == "")
                {
                    MessageBoxGalriTra.Show("电池型号不能为空");
                    return;
                }

                if (TB_VoltageMin.Text == "")
                {
                    MessageBoxGalriTra.Show("电压最小值不能为空");
                    return;
                }
                if (TB_VoltageMax.Text == "")
                {
                    MessageBoxGalriTra.Show("电压最大值不能为空");
                    return;
                }
                if (TB_ResistanceMin.Text == "")
                {
                    MessageBoxGalriTra.Show("内阻最小值不能为空");
                    return;
                }
                if (TB_ResistanceMax.Text == "")
                {
                    MessageBoxGalriTra.Show("内阻最大值不能为空");
                    return;
                }
                if (TB_grade.Text == "")
                {
                    MessageBoxGalriTra.Show("等级不能为空");
                    return;
                }

                if (TB_VoltDValueMin.Text == "")
                {
                    MessageBoxGalriTra.Show("压差最小值不能为空");
                    return;
                }
                if (TB_VoltDValueMax.Text == "")
                {
                    MessageBoxGalriTra.Show("压差最大值不能为空");
                    return;
                }
                if (TB_TempDValueMin.Text == "")
                {
                    MessageBoxGalriTra.Show("温差最小值不能为空");
                    return;
                }
                if (TB_TempDValueMax.Text == "")
                {
                    MessageBoxGalriTra.Show("温差最大值不能为空");
                    return;
                }

                // stat 0 (the initial value) or 3 inserts a new row; any other value, such as the
                // 1 set by edit(), updates the row whose id is edit_id.
                if (stat == 0 || stat == 3)
                {
                    adding();
                }
                else
                {
                    saving();
                }
            }
            catch (Exception ex)
            {
                Log.ExceptionTips(ex);
            }


            
        }

        private void adding()
        {
            string state = "1";

            // A new row starts enabled ("1"). If a row with this ModelCode is already marked "2"
            // (in use), the new row is also saved as in use, and the menu then refuses to enable
            // or disable it.
            var dicm = m_Cell_Grade_Info.get_item(" and ModelCode='" + TB_ModelCode.Text.Replace("'", "''") + "'");
            if (dicm.Count > 0)
            {
                if (dicm["state"].Trim().Equals("2"))
                {
                    state = "2";
                }

            }



            // addtime and updatetime get the same culture-formatted timestamp string.
            string datetime = DateTime.Now.ToString();

            var wheres = new Dictionary<string, string>();
            wheres.Add("ProductCode", TB_ProductCode.Text);
            wheres.Add("ProductName", TB_ProductName.Text);
            wheres.Add("ModelCode", TB_ModelCode.Text);
            wheres.Add("ModelName", TB_ModelName.Text);
            // The duplicate check below reads grade from this dictionary, so it always tests for
            // ModelCode together with grade "1".
            wheres.Add("grade", "1");
            wheres.Add("voltage_min", TB_VoltageMin.Text);
            wheres.Add("voltage_max", TB_VoltageMax.Text);
            wheres.Add("TempMin", TB_TempMin.Text);
            wheres.Add("TempMax", TB_TempMax.Text);
            wheres.Add("TempDValueMin", TB_TempDValueMin.Text);
            wheres.Add("TempDValueMax", TB_TempDValueMax.Text);
            wheres.Add("VoltDValueMin", TB_VoltDValueMin.Text);
            wheres.Add("VoltDValueMax", TB_VoltDValueMax.Text);
            wheres.Add("resistance_min", TB_ResistanceMin.Text);
            wheres.Add("resistance_max", TB_ResistanceMax.Text);
            wheres.Add("resistance_offset", TB_ResistanceOffset.Text);
            wheres.Add("voltage_offset", TB_VoltageOffset.Text);
            wheres.Add("ThicknessMax", "0");
            wheres.Add("ThicknessMin", "0");
            wheres.Add("kMax", "0");
            wheres.Add("kMin", "0");
            wheres.Add("type", "Sorting");
            wheres.Add("state", state);
            wheres.Add("adduser", GenericHelp.UserName);
            wheres.Add("addtime", datetime);
            wheres.Add("updateuser", GenericHelp.UserName);
            wheres.Add("updatetime", datetime);
            wheres.Add("remark", TB_Remarks.Text);

            // A Sorting row that matches both ModelCode and the stored grade blocks the insert,
            // and nothing is written.
            if (m_Cell_Grade_Info.check_exist("and ModelCode='" + TB_ModelCode.Text.Replace("'", "''") + "'  and grade='" + wheres["grade"] + "' and type='Sorting'"))
            {
                MessageBoxGalriTra.Show("该电池型号已存在");
                return;
            }

            // Only a positive result from insert_db refreshes the grid and shows success; a result
            // of 0 shows nothing.
            if (m_Cell_Grade_Info.insert_db(wheres) > 0)
            {
                bind();
                MessageBoxGalriTra.Show("提交成功");
            }

        }
        /// <summary>
        /// Writes the box values to the row whose id is edit_id. state, type, adduser and addtime
        /// are not in the dictionary, and updateuser is the fixed text "ModuleOcvTest".
        /// </summary>
        private void saving()
        {
            var wheres = new Dictionary<string, string>();
            wheres.Add("ProductCode", TB_ProductCode.Text);
            wheres.Add("ProductName",TB_ProductName.Text);
            wheres.Add("ModelCode", TB_ModelCode.Text);
            wheres.Add("ModelName", TB_ModelName.Text);
            wheres.Add("grade", "1");
            wheres.Add("voltage_min", TB_VoltageMin.Text);
            wheres.Add("voltage_max", TB_VoltageMax.Text);
            wheres.Add("TempMin", TB_TempMin.Text);
            wheres.Add("TempMax", TB_TempMax.Text);
            wheres.Add("TempDValueMin", TB_TempDValueMin.Text);
            wheres.Add("TempDValueMax", TB_TempDValueMax.Text);
            wheres.Add("VoltDValueMin", TB_VoltDValueMin.Text);
            wheres.Add("VoltDValueMax", TB_VoltDValueMax.Text);
            wheres.Add("resistance_min", TB_ResistanceMin.Text);
            wheres.Add("resistance_max", TB_ResistanceMax.Text);
            wheres.Add("ThicknessMax", "0");
            wheres.Add("ThicknessMin", "0");
            wheres.Add("resistance_offset", TB_ResistanceOffset.Text);
            wheres.Add("voltage_offset", TB_VoltageOffset.Text);
            wheres.Add("kMax", "0");
            wheres.Add("kMin", "0");
            wheres.Add("updateuser", "ModuleOcvTest");
            wheres.Add("updatetime", DateTime.Now.ToString());
            wheres.Add("remark", TB_Remarks.Text);



            if (m_Cell_Grade_Info.update_db(wheres, " and id='" + edit_id + "'"))
            {
                bind();
                MessageBoxGalriTra.Show("保存成功");
            }
            // The model code box is enabled whether or not the update succeeded. stat is not
            // reset, so later saves keep updating the same edit_id.
            TB_ModelCode.Enabled = true;
        }

        /// <summary>
        /// Loads one row by edit_id into the limit, offset and remark boxes; the product and model
        /// boxes keep the values set at load. stat becomes 1 only when a row is found, so a missing
        /// id leaves the form in its current mode.
        /// </summary>
        private void edit()
        {
            var dic_cell = m_Cell_Grade_Info.get_item("and id=" + edit_id);
            if (dic_cell.Count > 0)
            {
                TB_VoltageMin.Text = dic_cell["voltage_min"];
                TB_VoltageMax.Text = dic_cell["voltage_max"];
                TB_ResistanceMin.Text = dic_cell["resistance_min"];
                TB_ResistanceMax.Text = dic_cell["resistance_max"];
                TB_ResistanceOffset.Text = dic_cell["resistance_offset"];
                TB_VoltageOffset.Text = dic_cell["voltage_offset"];
                TB_Remarks.Text = dic_cell["remark"];

                TB_TempMin.Text = dic_cell["TempMin"];
                TB_TempMax.Text = dic_cell["TempMax"];
                TB_TempDValueMin.Text = dic_cell["TempDValueMin"];
                TB_TempDValueMax.Text = dic_cell["TempDValueMax"];
                TB_VoltDValueMin.Text = dic_cell["VoltDValueMin"];
                TB_VoltDValueMax.Text = dic_cell["VoltDValueMax"];



                stat = 1;
            }
        }

        /// <summary>
        /// Save mode: 0 inserts and 1 updates; see BTN_submit_Click.
        /// </summary>
        private int stat = 0;
        /// <summary>
        /// Id of the row loaded by edit(); saving() puts it into the update filter.
        /// </summary>
        private string edit_id = "0";

        /// <summary>
        /// Takes the ID cell of the current row, which the right-click handler has just set, and
        /// loads that row for editing.
        /// </summary>
        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string code = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            edit_id = code;
            edit();
        }

        /// <summary>
        /// A right-click on a data row clears the selection, selects that row and makes its first
        /// cell current, so the menu acts on it. A right-click with RowIndex -1 (a header) still
        /// opens the menu, but on whichever row was current before.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Refuses rows labelled 使用中, asks for Yes/No confirmation, then sets state to "1" for that
        /// id and refreshes the grid.
        /// </summary>
        private void 启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string zt = dataGridView1.CurrentRow.Cells["状态"].Value.ToString().Trim();
            if (zt == "使用中")
            {
                MessageBoxGalriTra.Show("当前型号正在使用中，不能成功");
                return;
            }
            DialogResult MsgBoxResult = MessageBoxGalriTra.Show("确认要启用？", "", MessageBoxButtons.YesNo);//设置按钮
            if (MsgBoxResult == DialogResult.Yes)//如果点击“确定”按钮
            {
                string code = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();

                var wheres = new Dictionary<string, string>();
                wheres.Add("state", "1");

                if (m_Cell_Grade_Info.update_db(wheres, " and id='" + code + "'"))
                {
                    bind();
                    MessageBoxGalriTra.Show("启用成功");
                }
            }
            else
            {
                return;//取消操作
            }
        }

        /// <summary>
        /// Same flow as the enable handler, but it writes state "0".
        /// </summary>
        private void 停用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;

            string zt = dataGridView1.CurrentRow.Cells["状态"].Value.ToString().Trim();
            if (zt == "使用中")
            {
                MessageBoxGalriTra.Show("当前型号正在使用中，不能停用");
                return;
            }
            DialogResult MsgBoxResult = MessageBoxGalriTra.Show("确认要停用？", "", MessageBoxButtons.YesNo);//设置按钮
            if (MsgBoxResult == DialogResult.Yes)//如果点击“确定”按钮
            {
                string code = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();

                var wheres = new Dictionary<string, string>();
                wheres.Add("state", "0");

                if (m_Cell_Grade_Info.update_db(wheres, " and id='" + code + "'"))
                {
                    bind();
                    MessageBoxGalriTra.Show("停用成功");
                }
            }
            else
            {
                return;//取消操作
            }
        }

        /// <summary>
        /// The caller must set the public fields before the form loads; ModelCode then drives the
        /// first query through bind().
        /// </summary>
        private void cell_grade_Info_frm_Load(object sender, EventArgs e)
        {
            TB_ProductCode.Text = ProductCode;
            TB_ProductName.Text = ProductName;
            TB_ModelCode.Text = ModelCode;
            TB_ModelName.Text = ModelName;

            bind();
        }

        /// <summary>
        /// Rebinds the grid and logs any exception through Log.ExceptionTips instead of throwing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                bind();
            }
            catch (Exception ex)
            {
                Log.ExceptionTips(ex);
            }
        }

        private void 为此项新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        public string pack_grade_id = "0";

        /// <summary>
        /// Copied into the read-only header boxes on load and written into every inserted or
        /// updated row.
        /// </summary>
        public string ProductCode = "";
        public string ProductName = "";
        public string ModelCode = "";
        public string ModelName = "";

        /// <summary>
        /// Exports a copy of main_dt, so the file has the Chinese headers, the state labels and the
        /// "OK" grade column. A cancelled dialog does nothing, and an export failure shows the
        /// exception message.
        /// </summary>
        private void BTN_exp_excel_Click(object sender, EventArgs e)
        {
            var dataTable = main_dt.Copy();

            // 创建保存对话框的实例
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xlsx";
            saveFileDialog.Title = "选择保存位置"; // 设置保存对话框的标题
            saveFileDialog.FileName = "导出数据.xlsx"; // 设置默认文件名

            // 如果用户点击了保存按钮
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    GenericHelp.ExportToExcel(dataTable, saveFileDialog.FileName);
                    MessageBox.Show("导出成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出失败：" + ex.Message);
                }
            }
        }
    }
}
