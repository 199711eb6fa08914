/*
 * Builds material codes from fourteen lookup dropdowns and keeps the stored codes in a grid. bind
 * loads the lookup rows into the dropdowns and the saved code rows into the grid; bind runs in the
 * constructor and again after every save or delete. Picking a value in one of the first eleven
 * dropdowns rebuilds the code and description text boxes. A right-click on a grid row switches the
 * submit button into edit mode and fills the boxes. The static Id and the submit button's caption
 * together decide whether a save inserts a row or updates the row with that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Compose_Info_frm : _public_Form
    {

        public Compose_Info_frm()
        {
            InitializeComponent();
            // The checkbox column is inserted before bind sets the DataSource, so it stays at
            // index 0 and every data column is shifted by one. The handlers therefore read the ID
            // from cell 1, the code from 2, the description from 3, the short name from 4 and the
            // sequence length from 5.
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();//创建DataGridViewCheckBoxColumn对象
            checkBoxColumn.HeaderText = "选择";
            dataGridView1.Columns.Insert(0, checkBoxColumn);
            bind();//绑定

        }
        #region private Member variable
        /// <summary>
        /// Lookup table that supplies every dropdown's entries; each row's type value picks the
        /// dropdown it belongs to.
        /// </summary>
        private PublicModelTables m_Code_info = new PublicModelTables("Code_info");
        /// <summary>
        /// Table of saved combined codes shown in the grid; the submit, delete and generate
        /// handlers all work on it.
        /// </summary>
        private PublicModelTables m_Composition_Code_Info = new PublicModelTables("Composition_Code_Info");
        private System.Data.DataTable main_dt = new System.Data.DataTable();//主列表数据源
        /// <summary>
        /// Static, so every open instance of this form shares one row ID. It is set by a
        /// right-click and cleared by clear_all, and it forms the WHERE clause of an update.
        /// </summary>
        private static string Id = string.Empty;
        #endregion

        public void bind()
        {
            System.Data.DataTable describe_table = new System.Data.DataTable();
            // Column positions are fixed: 1 is the code, 2 is the display text and 3 is the type
            // key.
            describe_table = m_Code_info.get_list("", "order by Type ", 100);
            List<Describe> describe_list = new List<Describe>();

            foreach (System.Data.DataRow dr in describe_table.Rows)
            {
                Describe describe = new Describe();
                describe.type = dr[3].ToString(); ;
                describe.describe = dr[2].ToString();
                describe.code = dr[1].ToString();
                describe_list.Add(describe);
            }
            bindCb(describe_list);

            // Reloading here after each save or delete also re-runs bindCb, which puts every
            // dropdown back on its blank entry.
            System.Data.DataTable tb = m_Composition_Code_Info.get_list("", "order by ID", 100);
            Dictionary<string, string> dict = new Dictionary<string, string>{
                { "ID", "ID" },
                { "Code", "物料编码(组合码)" },
                { "Describe", "描述" },
                { "CodeName", "物料编码简称" },
                { "SnCount","序号长度" }
            };
            main_dt = m_Composition_Code_Info.format_dt(tb, dict);
            this.dataGridView1.DataSource = main_dt;
            // Index 0 is the inserted checkbox column, so these widths go to checkbox, ID, code,
            // description and short name.
            this.dataGridView1.Columns[0].Width = 50;
            this.dataGridView1.Columns[1].Width = 50;
            this.dataGridView1.Columns[2].Width = 200;
            this.dataGridView1.Columns[3].Width = 700;
            this.dataGridView1.Columns[4].Width= 100;
        }

        /// <summary>
        /// 将describe中的数据按照type分开
        /// </summary>
        /// <param name="type"></param>
        /// <param name="comboBox"></param>
        /// <param name="describe_list"></param>
        public void initial_CB(string type, System.Windows.Forms.ComboBox comboBox, List<Describe> describe_list)
        {
            List<Describe> list = new List<Describe>();
            //根据类型，获取select的describe
            list = describe_list.Where(x => x.type == type).ToList();
            //空默认值
            Describe default1 = new Describe();
            // The blank entry is added last and selected, so each dropdown starts empty. For
            // example, three rows of type "4" give four items, and SelectedIndex becomes 3.
            // Because every list ends up with at least this item, GetCode always finds a Describe
            // once bind has run.
            default1.type = " ";
            list.Add(default1);
            comboBox.DataSource = list;
            comboBox.DisplayMember = "describe";
            comboBox.ValueMember = "code";
            comboBox.SelectedIndex = list.Count - 1;
        }

        public void bindCb(List<Describe> describe_list)
        {
            // Type keys "1" to "11" feed the combined code in Combox_SelectedIndexChanged. The
            // date dropdowns ("12" to "14") have no change handler and are only written on submit.
            initial_CB("1", this.CB_corporation, describe_list);
            initial_CB("2", this.CB_product_type, describe_list);
            initial_CB("3", this.CB_cell_type, describe_list);
            initial_CB("4", this.CB_specifications, describe_list);
            initial_CB("5", this.CB_cell, describe_list);
            initial_CB("6", this.CB_BM, describe_list);
            initial_CB("7", this.CB_cell_contour, describe_list);
            initial_CB("8", this.CB_produce_classes, describe_list);
            initial_CB("9", this.CB_produce_type, describe_list);
            initial_CB("10", this.CB_produce_thread, describe_list);
            initial_CB("11", this.CB_address, describe_list);
            initial_CB("12", this.CB_date_Y, describe_list);
            initial_CB("13", this.CB_date_M, describe_list);
            initial_CB("14", this.CB_date_D, describe_list);
        }

        #region
        /// <summary>
        /// 只要滑轮滑动，组合码跟着变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string code = string.Empty;
            string describe = string.Empty;
            //取得codeid
            code = GetCode(CB_corporation).code + GetCode(CB_product_type).code + GetCode(CB_cell_type).code + GetCode(CB_specifications).code + GetCode(CB_cell).code + GetCode(CB_BM).code + GetCode(CB_cell_contour).code + GetCode(CB_produce_classes).code + GetCode(CB_produce_type).code + GetCode(CB_produce_thread).code + GetCode(CB_address).code;
            T_code.Text = code;
            //取得描述
            describe = "/" + GetCode(CB_corporation).describe + "/" + GetCode(CB_product_type).describe + "/" + GetCode(CB_cell_type).describe + "/" + GetCode(CB_specifications).describe + "/" + GetCode(CB_cell).describe + "/" + GetCode(CB_BM).describe + "/" + GetCode(CB_cell_contour).describe + "/" + GetCode(CB_produce_classes).describe + "/" + GetCode(CB_produce_type).describe + "/" + GetCode(CB_produce_thread).describe + "/" + GetCode(CB_address).describe;
            // Blank selections leave runs of slashes. Each Replace pass shortens a run of n
            // slashes to about n/2, and five passes are enough for the at most eleven slashes
            // here. For example, with only the 1st and 4th fields set, "/A///B///////" becomes
            // "/A/B/", and TrimEnd makes it "/A/B". The leading slash is kept.
            T_describe.Text = describe.Replace("//", "/").Replace("//", "/").Replace("//", "/").Replace("//", "/").Replace("//", "/").TrimEnd('/');
        }

        /// <summary>
        /// 获取当前选中的combox的实体类
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        public Describe GetCode(System.Windows.Forms.ComboBox comboBox)
        {
            Describe describe = new Describe();
            describe = comboBox.SelectedItem as Describe;
            return describe;
        }
        #endregion

        #region
        private void BTN_submit_Click(object sender, EventArgs e)
        {
            // T_code and T_describe are disabled, so only the dropdowns or a right-clicked row can
            // fill them; only the short name is typed in directly.
            if (!string.IsNullOrEmpty(T_code.Text) && !string.IsNullOrEmpty(T_describe.Text) && !string.IsNullOrEmpty(T_Name.Text))
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("Code", T_code.Text.ToString().Trim());
                dict.Add("Describe", T_describe.Text.ToString().Trim());
                dict.Add("CodeName", T_Name.Text);
                dict.Add("SnCount", TB_SnCount.Text.ToString());
                // The button caption is the mode flag: this caption means insert, and the
                // right-click handler sets the edit caption.
                if (this.BTN_submit.Text == "存储物料编码")
                {
                    dict.Add("DateTimeY", CB_date_Y.Text);
                    dict.Add("DateTimeM", CB_date_M.Text);
                    dict.Add("DateTimeD", CB_date_D.Text);
                    // Insert always writes the three date fields, even when they are empty.
                    if (m_Composition_Code_Info.insert_db(dict) > 0)
                    {
                        bind();
                        GenericHelp.msgbox("提交成功");
                        clear_all();
                    }
                }
                if (this.BTN_submit.Text == "修改物料编码")
                {
                    // In edit mode, the dates are changed only when all three are chosen.
                    // Otherwise the stored dates are left out of the update.
                    if (!string.IsNullOrEmpty(CB_date_Y.Text) && !string.IsNullOrEmpty(CB_date_M.Text) && !string.IsNullOrEmpty(CB_date_D.Text))
                    {
                        dict.Add("DateTimeY", CB_date_Y.Text);
                        dict.Add("DateTimeM", CB_date_M.Text);
                        dict.Add("DateTimeD", CB_date_D.Text);
                    }
                    // Relies on Id having been set by a right-click; the condition is appended as
                    // " and ID=<Id>".
                    if (m_Composition_Code_Info.update_db(dict, " and ID=" + Compose_Info_frm.Id))
                    {
                        bind();
                        GenericHelp.msgbox("修改成功");
                        clear_all();
                    }
                }
            }
            else
            {
                GenericHelp.msgbox("组成码不能为空！");
            }
            // Runs on every path, including a failed or rejected save, so the form always returns
            // to insert mode.
            BTN_submit.Text = "存储物料编码";

        }

        /// <summary>
        /// 清除右边所有文本框的数据
        /// </summary>
        private void clear_all()
        {
            // The dropdowns are not touched here; callers run bind for that.
            T_describe.Text = null;
            T_code.Text = null;
            T_Name.Text = null;
            Compose_Info_frm.Id = string.Empty;
            TB_SnCount.Text = null;
        }
        #endregion

        #region 右键数据修改
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A negative row index is the header row, which is skipped.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
                    T_Name.Text = row.Cells[4].Value.ToString();
                    T_code.Text = row.Cells[2].Value.ToString();
                    T_describe.Text = row.Cells[3].Value.ToString();
                    TB_SnCount.Text = row.Cells[5].Value.ToString();
                    Compose_Info_frm.Id = row.Cells[1].Value.ToString();
                    // Puts BTN_submit into update mode for the row whose ID was just stored in Id.
                    this.BTN_submit.Text = "修改物料编码";


                    //选中行
                    this.dataGridView1.ClearSelection();
                    this.dataGridView1.Rows[e.RowIndex].Selected = true;
                    // Moving the current cell to the checkbox column keeps the focus on the chosen
                    // row.
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[e.RowIndex].Cells[0];
                }
            }
        }
        #endregion
        


        private void BTN_Del_Click(object sender, EventArgs e)
        {
            if (MessageBoxGalriTra.Show("确认删除？", "是否删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                List<string> id_list = new List<string>();
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    DataGridViewRow dgvRow = dataGridView1.Rows[i];
                    if (dgvRow.Cells[0].Value != null)
                    {
                        // The checkbox value is parsed from its string form, so only "True" or
                        // "False" are valid here; rows never clicked have a null value and are
                        // skipped.
                        if ((Boolean.Parse(dgvRow.Cells[0].Value.ToString())))
                        {
                            int index11 = dgvRow.Index;
                            // Column 1 of the grid holds the ID; index 0 is the checkbox.
                            id_list.Add(dataGridView1[1, index11].Value.ToString());
                        }
                    }

                }
                if (id_list.Count > 0)
                {
                    foreach (string value in id_list)
                    {
                        // Rows are deleted one by one by their IDs.
                        m_Composition_Code_Info.delete_item(value);
                    }
                    GenericHelp.msgbox("删除成功!");
                    clear_all();
                    bind();
                }
                else
                {
                    GenericHelp.msgbox("选择需要删除的内容!");
                }
            }
            // Runs even when the user cancels, so a pending edit is dropped back to insert mode.
            BTN_submit.Text = "存储物料编码";
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so the checkbox is toggled here rather than by the user
            // editing the cell. A click on the content of any column toggles the row's checkbox.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                //获取选中行checkbox状态
                if ((bool)dataGridView1.Rows[e.RowIndex].Cells[0].EditedFormattedValue)
                {
                    //取消选中
                    dataGridView1.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dataGridView1.Rows[e.RowIndex].Cells[0].Value = true;
                }
            }
        }

        private void Compose_Info_frm_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            List<string> id_list = new List<string>();
            DataGridViewRow checked_row = null;
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                DataGridViewRow dgvRow = dataGridView1.Rows[i];
                if (dgvRow.Cells[0].Value != null)
                {
                    if ((Boolean.Parse(dgvRow.Cells[0].Value.ToString())))
                    {
                        int index11 = dgvRow.Index;
                        id_list.Add(dataGridView1[1, index11].Value.ToString());
                        // Remembers the checked row so that its short name can be read once
                        // exactly one row is known to be checked.
                        checked_row = dgvRow;
                    }
                }

            }
            // Exactly one checked row is required. The short name is then read from that row.
            if (id_list.Count == 1)
            {
                // The column is found by its header text, which comes from the mapping built in
                // bind.
                string code_name = checked_row.Cells["物料编码简称"].Value.ToString();
                CreateSerialNumber.InsertNumber(code_name, 1);
                
            }
            else
            {
                GenericHelp.msgbox("请选择一行内容!");
            }
        }
    }
}
