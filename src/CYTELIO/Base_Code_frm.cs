/*
 * Maintains the table of numbering rules behind the form: each rule is a code prefix, a digit
 * count, the date parts shown in the generated pattern, and a reset period. bind loads and
 * displays the rows, BTN_submit_Click validates input and routes to adding or saving according to
 * the stat flag, and the context-menu handlers load a row into the inputs, switch to edit mode or
 * delete it. The stat and edit_id fields tie the edit handler to saving, and init returns both to
 * add mode after each successful write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Base_Code_frm : _public_Form
    {
        CYTELIO.Models.M_RUL_Sequence m_RUL_Sequence = new CYTELIO.Models.M_RUL_Sequence();

        public Base_Code_frm()
        {
            InitializeComponent();
        }
        DataTable main_dt = null;


        //绑定datagridview
        private void bind()
        {
            // Fetches every rule ordered by id; the dictionary below maps each database column to
            // the Chinese header shown in the grid.
            DataTable main_dt_1 = m_RUL_Sequence.get_list("", "order by id", 0);
            Dictionary<string, string> dic_columns = new Dictionary<string, string>();
            dic_columns.Add("id", "ID");
            dic_columns.Add("DateMax", "时间");

            dic_columns.Add("SeqCode", "编码规则");
            dic_columns.Add("Length", "长度");

            dic_columns.Add("DataFormat", "规则编码");
            dic_columns.Add("ResetType", "归零方式");
            dic_columns.Add("Memo", "备注");
            // The loop after this line addresses cells by the display header "归零方式", so the
            // formatted table must use the dictionary values as its column names.
            main_dt = m_RUL_Sequence.format_dt(main_dt_1, dic_columns);
            for (int i = 0; i < main_dt.Rows.Count; i++)
            {
                // Stored reset types are integers parsed into ResetTypeEnum and replaced by their
                // description; a value that is not an integer makes int.Parse throw here and
                // aborts the whole bind.
                main_dt.Rows[i]["归零方式"] = CYTELIO.Common.EmumDesc.ToDesc((Models.ResetTypeEnum)int.Parse(main_dt.Rows[i]["归零方式"].ToString()));              
            }

            dataGridView1.DataSource = main_dt;
            GenericHelp.DGV_auto_width(dataGridView1);
            GenericHelp.DGV_fill_width(dataGridView1);
            // AllowUserToAddRows is off, so Rows.Count equals the number of records, with no blank
            // new-row line added to it.
            LB_info.Text = string.Format("合共{0}条记录", dataGridView1.Rows.Count);
        }

        //编辑及打开新窗体时，初始化为空
        private void init()
        {
            txt_SeqCode.Text = "";
            txt_Length.Text = "";
            // Resetting edit_id and stat puts the form back in add mode, so the next submit
            // inserts rather than overwriting the last edited row.
            edit_id = "0";
            stat = 0;
            txt_Memo.Text = "";

            BTN_submit.Text = "提交";
            return;
        }

        //添加及编辑都用到这。
        int stat = 0;
        //编辑ID
        string edit_id = "0";
        //编辑
        private void saving()
        {
            // The duplicate check excludes the row being edited, so keeping the same prefix on
            // that row is allowed while reusing another row's prefix is refused.
            if (m_RUL_Sequence.get_item(" and SeqCode='"+txt_SeqCode.Text.Replace("'", "''")+"' and id !="+ edit_id + " " , 0).Count > 0)
            {
                MessageBoxBingLing.Show("产品编码" + txt_SeqCode.Text + "已经添加");
                return;
            }
            // The reset period comes from the narrowest checked box: day wins over month, month
            // over year, and year is the fallback, so year plus day gives Day.
            CYTELIO.Models.ResetTypeEnum resetTypeEnum = Models.ResetTypeEnum.Year; ;
            if (cb_day.Checked)
            {
                resetTypeEnum = Models.ResetTypeEnum.Day;
            }
            else if(cb_month.Checked)
            {
                resetTypeEnum = Models.ResetTypeEnum.Month;
            }
             

            Dictionary<string, string> vals = new Dictionary<string, string>();
            // DateMax is set to the current time on every save, while NowSeqValue is not sent, so
            // an edit leaves the current counter value out of the update.
            vals.Add("DateMax", DateTime.Now.ToString());
            vals.Add("ISRUNNING", "1");
            vals.Add("EditTime", DateTime.Now.ToString());

            vals.Add("SeqCode", txt_SeqCode.Text.Trim());
            vals.Add("Length", txt_Length.Text.Trim());
          
            // The stored pattern is rebuilt from the current inputs rather than taken from the
            // DataFormat label text.
            vals.Add("DataFormat", cb_auto_bind());
            vals.Add("ResetType", CYTELIO.Common.EmumDesc.ToStringDesc(resetTypeEnum));
            vals.Add("InitValue", "1");
            vals.Add("Memo", txt_Memo.Text.Trim());

            // Only on a successful update are the grid refreshed and the form reset; on failure
            // the inputs and edit mode stay as they were.
            if (m_RUL_Sequence.update_db(vals, "and id='" + edit_id+"'"))
            {
                bind();
                init();
                MessageBoxBingLing.Show("保存成功");
            }

            
        }

        //添加
        private void adding()
        {
            // Unlike saving, this check has no id filter, because a new row has no id yet.
            if (m_RUL_Sequence.get_item("and SeqCode='" + txt_SeqCode.Text.Replace("'", "''") + "'", 0).Count > 0)
            {
                MessageBoxBingLing.Show("产品编码" + txt_SeqCode.Text + "已经添加");
                return;
            }
            Models.ResetTypeEnum resetTypeEnum = Models.ResetTypeEnum.Year; ;
            if (cb_day.Checked)
            {
                resetTypeEnum = Models.ResetTypeEnum.Day;
            }
            else if (cb_month.Checked)
            {
                resetTypeEnum = Models.ResetTypeEnum.Month;
            }
            Dictionary<string, string> vals = new Dictionary<string, string>();
            // A new rule starts its counter at 1, the same as InitValue.
            vals.Add("NowSeqValue", "1");
            vals.Add("DateMax", DateTime.Now.ToString());
            vals.Add("ISRUNNING", "1");
            vals.Add("EditTime", DateTime.Now.ToString());

            vals.Add("SeqCode", txt_SeqCode.Text.Trim());
            vals.Add("Length", txt_Length.Text.Trim());
            vals.Add("DataFormat", cb_auto_bind());
            vals.Add("ResetType", CYTELIO.Common.EmumDesc.ToStringDesc(resetTypeEnum));
            vals.Add("InitValue", "1");

            vals.Add("Memo", txt_Memo.Text.Trim());

            // A positive result counts as success; otherwise the inputs are kept and no message is
            // shown.
            if (m_RUL_Sequence.insert_db(vals) > 0)
            {
                bind();
                init();
                MessageBoxBingLing.Show("添加成功");
            }
        }

        //提交操作
        private void BTN_submit_Click(object sender, EventArgs e)
        {
            // These checks run in order and stop at the first failure, so cb_auto_bind is only
            // reached by adding or saving with a numeric length and at least one date part.
            if (txt_SeqCode.Text == "")
            {
                MessageBoxBingLing.Show("请输入编号");
                return;
            }
            if (txt_Length.Text == "")
            {
                MessageBoxBingLing.Show("请输入长度");
                return;
            }
            int num;

            if (!int.TryParse(txt_Length.Text, out num))
            {
                MessageBoxBingLing.Show("请输入正确的数字");
                return;
            }
            if (!cb_year.Checked && !cb_month.Checked && !cb_day.Checked)
            {
                MessageBoxBingLing.Show("请至少选择一个选项");
                return;
            }

            // stat is 0 after construction and after init, and 1 only after a row is loaded for
            // editing.
            if (stat == 0)
            {
                adding();
            }
            else if(stat == 1)
            {
                saving();
            }


        }

        private void product_Info_frm_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // CurrentRow is the clicked row because the right-click handler moves CurrentCell
            // there before showing this menu.
            string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            Dictionary<string, string> dic = m_RUL_Sequence.get_item(" and id='"+id+"'", 0);
            if (dic.Count > 0)
            {         
                txt_SeqCode.Text = dic["SeqCode"];
                txt_Length.Text =dic["Length"];
                txt_Memo.Text = dic["Memo"];

                // This local string shadows the DataFormat label; the three boxes are restored
                // from the tags in the stored pattern rather than from the ResetType column.
                string DataFormat = dic["DataFormat"];
                if (DataFormat.Contains("<YYYY>") )
                {
                    // Each Checked change raises its CheckedChanged handler, which regenerates the
                    // preview label from the text boxes filled just above.
                    cb_year.Checked = true;
                }
                else
                {
                    cb_year.Checked = false;
                }
                if (DataFormat.Contains("<MM>"))
                {
                    cb_month.Checked = true;
                }
                else
                {
                    cb_month.Checked = false;
                }
                if (DataFormat.Contains("<dd>"))
                {
                    cb_day.Checked = true;
                }
                else
                {
                    cb_day.Checked = false;
                }


                edit_id = id;
                BTN_submit.Text = "修改";
                // From here the next submit goes to saving with this id until init runs.
                stat = 1;
                cb_auto_bind();
            }

        }

        private void 禁用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            var dr = MessageBoxBingLing.Show(this, "确认要停用？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("ISRUNNING", "0");
                // Only the ISRUNNING flag is written, which leaves the other columns of the row
                // unchanged.
                if (m_RUL_Sequence.update_db(dic, " and id='" + id + "'"))
                {
                    bind();
                    MessageBoxBingLing.Show("停用成功");
                }
                else
                {
                }

            }

        }

        private void 启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            var dr = MessageBoxBingLing.Show(this, "确认要启用？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("ISRUNNING", "1");
                // Same single-field update as disabling, setting ISRUNNING back to 1.
                if (m_RUL_Sequence.update_db(dic, " and id='" + id + "'"))
                {
                    bind();
                    MessageBoxBingLing.Show("启用成功");
                }
                else
                {

                }

            }
        }


        /// <summary>
        /// Builds the pattern as prefix, then the checked date tags in fixed year, month, day
        /// order, then a placeholder of Length X characters; for example prefix AB, length 4 and
        /// year plus month gives AB&lt;YYYY&gt;&lt;MM&gt;&lt;XXXX&gt;.
        /// </summary>
        public string cb_auto_bind()
        {
            string format = "";
            string SeqCode = txt_SeqCode.Text;
            string seqLen = txt_Length.Text;
            int num;
            // When the length is not a number a message is shown but execution continues with num
            // at 0, so the placeholder becomes an empty <>.
            if (!int.TryParse(seqLen, out num))
            {
                MessageBoxBingLing.Show("请输入正确的数字");
            }
            List<string> ls = new List<string>();
            for (int i = 0; i < num; i++)
            {
                ls.Add("X");
            }
            // With no box checked none of the branches match and the empty string is returned.
            if (cb_year.Checked && cb_month.Checked && cb_day.Checked)
            {
                format = SeqCode + "<YYYY><MM><dd><" + string.Join("", ls) + ">";
            }
            else if (cb_year.Checked && cb_month.Checked)
            {
                format = SeqCode + "<YYYY><MM><" + string.Join("", ls) + ">";
            }
            else if (cb_year.Checked && cb_day.Checked)
            {
                format = SeqCode + "<YYYY><dd><" + string.Join("", ls) + ">";
            }
            else if (cb_month.Checked && cb_day.Checked)
            {
                format = SeqCode + "<MM><dd><" + string.Join("", ls) + ">";
            }
            else if (cb_year.Checked)
            {
                format = SeqCode + "<YYYY><" + string.Join("", ls) + ">";
            }
            else if (cb_month.Checked)
            {
                format = SeqCode + "<MM><" + string.Join("", ls) + ">";
            }
            else if (cb_day.Checked)
            {
                format = SeqCode + "<dd><" + string.Join("", ls) + ">";
            }
            return format;
        }

        private void cb_year_CheckedChanged(object sender, EventArgs e)
        {
            // Checking a box before a numeric length is entered also shows the number message
            // through cb_auto_bind.
            DataFormat.Text = trans("结果模板：") + cb_auto_bind();
        }

        private void cb_month_CheckedChanged(object sender, EventArgs e)
        {
            DataFormat.Text = trans("结果模板：") + cb_auto_bind();
        }

        private void cb_day_CheckedChanged(object sender, EventArgs e)
        {
            DataFormat.Text = trans("结果模板：") + cb_auto_bind();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // The id is read before the confirmation, so it refers to the row that was current
            // when the menu item was clicked.
            string id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            var dr = MessageBoxBingLing.Show(this, "确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                m_RUL_Sequence.delete_item(id);
                bind();
                // init clears any edit in progress, so a deleted row that was loaded for editing
                // cannot be saved afterwards.
                init();
            }

        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //点击在数据行上时选中该行
                if (e.RowIndex >= 0)
                {
                    // Selecting the row and moving CurrentCell makes the menu handlers, which read
                    // CurrentRow, act on the right-clicked row; a header click (RowIndex -1)
                    // leaves the current row unchanged.
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                //弹出操作菜单
                contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }
    }
}
