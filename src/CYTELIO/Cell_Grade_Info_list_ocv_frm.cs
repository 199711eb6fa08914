/*
 * Maintains the 'HD_Sorting' grade rows of the Cell_Grade_Info table for one battery model: each
 * row holds a grade from 1 to 6 with voltage, resistance and K-value limits plus offsets. The
 * caller fills the public ProductCode/ProductName/ModelCode/ModelName fields, and Load copies them
 * into the read-only boxes before bind() fills the grid. The Save button validates the inputs and
 * uses the stat field to choose between adding() (insert) and saving() (update the row in
 * edit_id). The context menu's edit item loads a row through edit() and switches stat to edit
 * mode, and init() switches back after a successful save. The enable and disable items rewrite
 * only the state column, and export writes main_dt to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Cell_Grade_Info_list_ocv_frm : _public_Form
    {
        /// <summary>
        /// Every read and write in this form goes through this object; its where arguments are text
        /// fragments that begin with "and".
        /// </summary>
        PublicModelTables m_Cell_Grade_Info = new PublicModelTables("Cell_Grade_Info");
        /// <summary>
        /// Holds the rows shown in the grid under their display headers. Handlers read cells by the
        /// headers "ID", "档位" and "状态", and export removes "ID", so those header texts must stay as
        /// bind() sets them.
        /// </summary>
        DataTable main_dt = new DataTable();

        /// <summary>
        /// 0=adding， 1=edit
        /// </summary>
        int stat = 0;

        /// <summary>
        /// ID of the row being edited, taken from the grid's "ID" cell; it is "0" while adding, and
        /// saving() builds its update condition from it.
        /// </summary>
        string edit_id = "0";
        /// <summary>
        /// Grade the edited row had when editing began; saving() checks for duplicates only when
        /// TB_grade differs from it.
        /// </summary>
        string edit_grade = "0";
        public string pack_grade_id = "0";

        //分选
        public string ProductCode = "";

        /// <summary>
        /// Like ProductCode, these must be assigned before the form loads. The Load handler copies
        /// them into the disabled boxes, and ModelCode then becomes bind()'s filter.
        /// </summary>
        public string ProductName = "";
        public string ModelCode = "";
        public string ModelName = "";

        public Cell_Grade_Info_list_ocv_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example
        /// A'1 becomes A''1. A null value would throw here.
        /// </summary>
        private static string sql_str(string value)
        {
            return value.Replace("'", "''");
        }

        #region 数据绑定实现

        /// <summary>
        /// Reloads the grid with the current model's HD_Sorting rows ordered by grade, renames
        /// their columns for display, turns state codes into text and updates the row count label.
        /// </summary>
        public void bind()
        {
            string where = "";
            // When the model code box is empty, only the type filter applies, so every HD_Sorting
            // row is listed.
            if (!string.IsNullOrEmpty(this.TB_ModelCode.Text))
            {
                where = " and ModelCode ='" + sql_str(this.TB_ModelCode.Text.Trim()) + "'";
            }
            where += " and type='HD_Sorting'";

            DataTable dt = m_Cell_Grade_Info.get_list(where, "order by grade asc", 0);
            // Keys are the database column names and values are the grid headers. Editing,
            // enabling and export look cells up by the values "ID", "档位" and "状态".
            Dictionary<string, string> dicColumnsName = new Dictionary<string, string>();
            dicColumnsName.Add("ID", "ID");
            dicColumnsName.Add("ProductCode", "产品编码");
            dicColumnsName.Add("ProductName", "产品名称");
            dicColumnsName.Add("ModelCode", "型号编码");
            dicColumnsName.Add("ModelName", "型号名称");
            dicColumnsName.Add("grade", "档位");
            dicColumnsName.Add("voltage_min", "电压最小值(V)");
            dicColumnsName.Add("voltage_max", "电压最大值(V)");
            dicColumnsName.Add("resistance_min", "内阻最小值(mΩ)");
            dicColumnsName.Add("resistance_max", "内阻最大值(mΩ)");
            dicColumnsName.Add("voltage_offset", "电压补偿值(V)");
            dicColumnsName.Add("resistance_offset", "内阻补偿值(mΩ)");
            dicColumnsName.Add("kMin", "K值最小值");
            dicColumnsName.Add("kMax", "k值最大值");
            dicColumnsName.Add("state", "状态");
            dicColumnsName.Add("addtime", "创建日期");
            dicColumnsName.Add("updatetime", "修改日期");
            dicColumnsName.Add("remark", "备注");

            this.main_dt = m_Cell_Grade_Info.format_dt(dt, dicColumnsName);
            // Replaces state codes with text: "0" becomes 禁用, "1" becomes 正常 and "2" becomes 使用中,
            // and any other value is left as it is. The enable and disable handlers compare
            // against the text 使用中, so they depend on this mapping.
            for (int i = 0; i < this.main_dt.Rows.Count; i++)
            {
                if (main_dt.Rows[i]["状态"].ToString().Trim() == "0")
                {
                    main_dt.Rows[i]["状态"] = "禁用";
                }
                else if (main_dt.Rows[i]["状态"].ToString().Trim() == "1")
                {
                    main_dt.Rows[i]["状态"] = "正常";
                }
                else if (main_dt.Rows[i]["状态"].ToString().Trim() == "2")
                {
                    main_dt.Rows[i]["状态"] = "使用中";
                }
            }

            this.dataGridView1.DataSource = main_dt;
            this.dataGridView1.Columns[0].Width = 150;
            this.dataGridView1.Columns[1].Width = 250;

            GenericHelp.DGV_auto_width(this.dataGridView1);

            // Counts the rows returned by get_list, not the rows of the formatted table.
            this.LB_total.Text = "列表共有 " + dt.Rows.Count.ToString() + " 行";
        }

        /// <summary>
        /// Clears the editable inputs, puts zero back in the offset and K boxes, and returns to add
        /// mode. The product/model boxes and the hidden thickness boxes keep their values.
        /// </summary>
        private void init()
        {
            TB_VoltageMin.Text = "";
            TB_VoltageMax.Text = "";
            TB_VoltageOffset.Text = "0";
            TB_ResistanceOffset.Text = "0";
            TB_ResistanceMin.Text = "";
            TB_ResistanceMax.Text = "";
            this.TB_kMin.Text = "0";
            this.TB_kMax.Text = "0";
            TB_grade.Text = "";
            TB_Remarks.Text = "";

            stat = 0;
            edit_id = "0";
            edit_grade = "0";
        }

        #endregion 数据绑定实现

        #region submit

        /// <summary>
        /// Trims the inputs in place, then checks the required fields in a fixed order; the first
        /// empty one gets a message and the focus, and the handler stops there. The offset and
        /// remark boxes are not checked.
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
                TB_kMin.Text = TB_kMin.Text.Trim();
                TB_kMax.Text = TB_kMax.Text.Trim();
                TB_ThicknessMin.Text = TB_ThicknessMin.Text.Trim();
                TB_ThicknessMax.Text = TB_ThicknessMax.Text.Trim();
                this.TB_grade.Text = this.TB_grade.Text.Trim();
                if (TB_ModelCode.Text == "")
                {
                    MessageBox.Show("电池型号不能为空");
                    this.ActiveControl = TB_ModelCode;
                    return;
                }
                if (TB_VoltageMin.Text == "")
                {
                    MessageBox.Show("电压最小值不能为空");
                    this.ActiveControl = TB_VoltageMin;
                    return;
                }
                if (TB_VoltageMax.Text == "")
                {
                    MessageBox.Show("电压最大值不能为空");
                    this.ActiveControl = TB_VoltageMax;
                    return;
                }
                if (TB_ResistanceMin.Text == "")
                {
                    MessageBox.Show("内阻最小值不能为空");
                    this.ActiveControl = TB_ResistanceMin;
                    return;
                }
                if (TB_ResistanceMax.Text == "")
                {
                    MessageBox.Show("内阻最大值不能为空");
                    this.ActiveControl = TB_ResistanceMax;
                    return;
                }

                if (TB_grade.Text == "")
                {
                    MessageBox.Show("档位不能为空");
                    this.ActiveControl = this.TB_grade;
                    return;
                }
                if (TB_kMin.Text == "")
                {
                    MessageBox.Show("K值最小值不能为空");
                    this.ActiveControl = this.TB_kMin;
                    return;
                }
                if (TB_kMax.Text == "")
                {
                    MessageBox.Show("K值最大值不能为空");
                    this.ActiveControl = this.TB_kMax;
                    return;
                }

                // The grade must parse as an integer from 1 to 6. For example "7" gets the range
                // message, while "a" or "2.5" makes Convert.ToInt32 throw and gets the numeric
                // message. "03" passes as 3, but the trimmed text "03" is what gets stored.
                try
                {
                    int int_t = Convert.ToInt32(this.TB_grade.Text);
                    if (int_t < 1 || int_t > 6)
                    {
                        MessageBox.Show("档位为：1--6档!");
                        return;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("档位为阿拉伯数字!");
                    return;
                }

                // Stat values 0 and 3 insert a new row; any other value, such as the 1 that edit()
                // sets, updates the row in edit_id.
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
                // Errors from adding() or saving() are only logged, so the user sees no message
                // for them.
                Log.WriteTextLog("Message=" + ex.Message + "\r\nTargetSite=" + ex.TargetSite + "\r\nSource=" + ex.Source);
            }
        }

        /// <summary>
        /// Inserts a new grade row. Its state is "2" when the first row get_item finds for this
        /// model already has state "2", and "1" otherwise, including when no row exists yet.
        /// </summary>
        private void adding()
        {
            string state = "1"; //正常 禁用的数据
            Dictionary<string, string> dic_result = m_Cell_Grade_Info.get_item(" and Type='HD_Sorting' and ModelCode='" + sql_str(TB_ModelCode.Text) + "'", 0);
            if (dic_result.Count > 0)
            {
                if (dic_result["state"].Trim().Equals("2"))
                {
                    state = "2"; //使用中
                }
            }
            // One timestamp is used for both the add and update times, so a new row's two dates
            // match.
            string now = DateTime.Now.ToString();
            Dictionary<string, string> dic_Cell_Grade_Info = new Dictionary<string, string>();
            dic_Cell_Grade_Info.Add("ProductCode", this.TB_ProductCode.Text);
            dic_Cell_Grade_Info.Add("ProductName", this.TB_ProductName.Text);

            dic_Cell_Grade_Info.Add("ModelCode", this.TB_ModelCode.Text);
            dic_Cell_Grade_Info.Add("ModelName", this.TB_ModelName.Text);
            dic_Cell_Grade_Info.Add("grade", this.TB_grade.Text);
            dic_Cell_Grade_Info.Add("voltage_min", this.TB_VoltageMin.Text);
            dic_Cell_Grade_Info.Add("voltage_max", this.TB_VoltageMax.Text);
            dic_Cell_Grade_Info.Add("resistance_min", this.TB_ResistanceMin.Text);
            dic_Cell_Grade_Info.Add("resistance_max", this.TB_ResistanceMax.Text);
            dic_Cell_Grade_Info.Add("resistance_offset", this.TB_ResistanceOffset.Text);
            dic_Cell_Grade_Info.Add("voltage_offset", this.TB_VoltageOffset.Text);

            // The thickness boxes are hidden but are still sent, with their default "0" unless
            // edit() loaded other values into them.
            dic_Cell_Grade_Info.Add("ThicknessMax", this.TB_ThicknessMax.Text);
            dic_Cell_Grade_Info.Add("ThicknessMin", this.TB_ThicknessMin.Text);
            dic_Cell_Grade_Info.Add("kMax", this.TB_kMax.Text);
            dic_Cell_Grade_Info.Add("kMin", this.TB_kMin.Text);

            dic_Cell_Grade_Info.Add("type", "HD_Sorting");
            dic_Cell_Grade_Info.Add("state", state);
            dic_Cell_Grade_Info.Add("adduser", GenericHelp.UserName);
            dic_Cell_Grade_Info.Add("addtime", now);
            dic_Cell_Grade_Info.Add("updateuser", GenericHelp.UserName);
            dic_Cell_Grade_Info.Add("updatetime", now);
            dic_Cell_Grade_Info.Add("remark", this.TB_Remarks.Text);

            // A row with the same model and grade blocks the insert whatever its state; for
            // example, adding grade 3 fails when grade 3 already exists, even if that row is
            // disabled.
            if (m_Cell_Grade_Info.check_exist(" and Type='HD_Sorting' and ModelCode='" + sql_str(TB_ModelCode.Text) + "'  and grade='" + sql_str(TB_grade.Text) + "'"))
            {
                MessageBox.Show("该电池型号已存在");
            }
            else
            {
                // On a positive insert count the grid is reloaded before init() clears the inputs.
                // On zero nothing is shown, and the inputs stay as they are.
                if (m_Cell_Grade_Info.insert_db(dic_Cell_Grade_Info) > 0)
                {
                    bind();
                    init();
                    MessageBox.Show("提交成功");
                }
            }
        }

        /// <summary>
        /// Updates the edited row's limits, offsets, grade, product/model texts, remark and update
        /// stamp. State, type and the add user and time keep their stored values.
        /// </summary>
        private void saving()
        {
            Dictionary<string, string> dic_Cell_Grade_Info = new Dictionary<string, string>();
            dic_Cell_Grade_Info.Add("ProductCode", this.TB_ProductCode.Text);
            dic_Cell_Grade_Info.Add("ProductName", this.TB_ProductName.Text);
            dic_Cell_Grade_Info.Add("ModelCode", this.TB_ModelCode.Text);
            dic_Cell_Grade_Info.Add("ModelName", this.TB_ModelName.Text);
            dic_Cell_Grade_Info.Add("grade", this.TB_grade.Text);

            dic_Cell_Grade_Info.Add("voltage_min", this.TB_VoltageMin.Text);
            dic_Cell_Grade_Info.Add("voltage_max", this.TB_VoltageMax.Text);
            dic_Cell_Grade_Info.Add("resistance_min", this.TB_ResistanceMin.Text);
            dic_Cell_Grade_Info.Add("resistance_max", this.TB_ResistanceMax.Text);

            dic_Cell_Grade_Info.Add("ThicknessMax", this.TB_ThicknessMax.Text);
            dic_Cell_Grade_Info.Add("ThicknessMin", this.TB_ThicknessMin.Text);

            dic_Cell_Grade_Info.Add("resistance_offset", this.TB_ResistanceOffset.Text);
            dic_Cell_Grade_Info.Add("voltage_offset", this.TB_VoltageOffset.Text);
            dic_Cell_Grade_Info.Add("kMax", this.TB_kMax.Text);
            dic_Cell_Grade_Info.Add("kMin", this.TB_kMin.Text);

            dic_Cell_Grade_Info.Add("updateuser", GenericHelp.UserName);
            dic_Cell_Grade_Info.Add("updatetime", DateTime.Now.ToString());
            dic_Cell_Grade_Info.Add("remark", this.TB_Remarks.Text);

            // For example, saving a grade-2 row that still shows grade 2 skips this check, but
            // changing it to 3 while another grade-3 row exists stops the save.
            if (this.TB_grade.Text != this.edit_grade)
            {
                if (m_Cell_Grade_Info.check_exist(" and Type='HD_Sorting' and ModelCode='" + sql_str(TB_ModelCode.Text) + "'  and grade='" + sql_str(TB_grade.Text) + "'"))
                {
                    MessageBox.Show("该电池型号已存在");
                    return;
                }
            }

            // If the update fails, no message is shown and stat stays 1, so the next Save tries
            // the same row again.
            if (m_Cell_Grade_Info.update_db(dic_Cell_Grade_Info, " and id='" + sql_str(edit_id) + "'"))
            {
                bind();
                init();
                MessageBox.Show("保存成功");
            }

            // This runs whether or not the update succeeded and leaves the model code box
            // editable, although the designer creates it disabled.
            TB_ModelCode.Enabled = true;
        }

        #endregion submit

        #region edit

        /// <summary>
        /// Fills the inputs from the row with id edit_id and switches to edit mode. The id is
        /// placed into the condition without quotes, and when no row comes back, stat and the
        /// inputs stay unchanged. The product/model boxes are not reloaded.
        /// </summary>
        private void edit()
        {
            Dictionary<string, string> dic = m_Cell_Grade_Info.get_item("and id=" + edit_id, 0);
            if (dic.Count > 0)
            {
                TB_VoltageMin.Text = dic["voltage_min"];
                TB_VoltageMax.Text = dic["voltage_max"];
                TB_ResistanceMin.Text = dic["resistance_min"];
                TB_ResistanceMax.Text = dic["resistance_max"];
                TB_ResistanceOffset.Text = dic["resistance_offset"];
                TB_VoltageOffset.Text = dic["voltage_offset"];
                TB_Remarks.Text = dic["remark"];
                TB_grade.Text = dic["grade"];
                TB_kMax.Text = dic["kMax"];
                TB_kMin.Text = dic["kMin"];
                TB_ThicknessMax.Text = dic["ThicknessMax"];
                TB_ThicknessMin.Text = dic["ThicknessMin"];

                stat = 1;
            }
        }

        #endregion edit

        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // A local copy is read first and then stored in the field. edit_grade must be set
            // before edit() so that saving() can later tell whether the grade changed.
            string edit_id = this.dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            edit_grade = this.dataGridView1.CurrentRow.Cells["档位"].Value.ToString();
            this.edit_id = edit_id;
            edit();
        }

        /// <summary>
        /// Right-clicking a data row selects it and makes it current, so the menu handlers act on
        /// the row that was clicked. A right-click on a header (RowIndex -1) still opens the menu
        /// for whatever row was current.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)  //右击选中行数据
        {
            if (e.Button == MouseButtons.Right)//判断你点的是不是右键
            {
                if (e.RowIndex >= 0)
                {
                    this.dataGridView1.ClearSelection();
                    this.dataGridView1.Rows[e.RowIndex].Selected = true;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);//展示菜单
            }
        }

        /// <summary>
        /// Rows showing 使用中 are refused. Otherwise, after a Yes confirmation, only the state column
        /// is set to "1" and the grid is reloaded.
        /// </summary>
        private void 启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string state = this.dataGridView1.CurrentRow.Cells["状态"].Value.ToString().Trim();
            if (state == "使用中")
            {
                MessageBox.Show("当前型号正在使用中，不能成功");
                return;
            }
            if (MessageBox.Show("确认要启用？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string id = this.dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
                Dictionary<string, string> dic_Cell_Grade_Info = new Dictionary<string, string>();
                dic_Cell_Grade_Info.Add("state", "1");
                if (m_Cell_Grade_Info.update_db(dic_Cell_Grade_Info, " and id='" + sql_str(id) + "'"))
                {
                    bind();
                    MessageBox.Show("启用成功");
                }
            }
        }

        /// <summary>
        /// Works the same way as enabling, including the refusal for 使用中 rows, but writes state
        /// "0".
        /// </summary>
        private void 停用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string state = this.dataGridView1.CurrentRow.Cells["状态"].Value.ToString().Trim();
            if (state == "使用中")
            {
                MessageBox.Show("当前型号正在使用中，不能停用");
                return;
            }
            if (MessageBox.Show("确认要停用？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string id = this.dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
                Dictionary<string, string> dic_Cell_Grade_Info = new Dictionary<string, string>();
                dic_Cell_Grade_Info.Add("state", "0");
                if (m_Cell_Grade_Info.update_db(dic_Cell_Grade_Info, " and id='" + sql_str(id) + "'"))
                {
                    bind();
                    MessageBox.Show("停用成功");
                }
            }
        }

        /// <summary>
        /// The caller's fields must be copied first because bind() filters on TB_ModelCode.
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
        /// Reloads the grid; any exception is logged instead of leaving the handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                bind();
            }
            catch (Exception ex)
            {
                Log.WriteTextLog("Message=" + ex.Message + "\r\nTargetSite=" + ex.TargetSite + "\r\nSource=" + ex.Source);
            }
        }

        private void 为此项新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports a copy of main_dt, so removing the ID column does not change the grid. State
        /// therefore appears as the mapped text, and export errors are shown to the user.
        /// </summary>
        private void BTN_exp_excel_Click(object sender, EventArgs e)
        {
            var tempdt = this.main_dt.Copy();
            tempdt.Columns.Remove("ID");
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xlsx";
            saveFileDialog.Title = "选择保存位置";
            saveFileDialog.FileName = "导出数据.xlsx"; // 默认文件名
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    GenericHelp.ExportToExcel(tempdt, saveFileDialog.FileName);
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
