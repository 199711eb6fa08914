/*
 * Lets the user set up, for one product given by Product_Info_id and ProductCode, which data
 * options are collected at each process step, kept in the product_Info_set_list table and shown in
 * a grid. On load the process combo is filled from the process table, filtered by Type.
 * DataCodeTypeBind then fills the option combo for the chosen process, and list_bind reloads the
 * grid for that process. Both combos show names, while list_Types and list_CodeType hold matching
 * [id or code, name] pairs in the same order, so a combo's SelectedIndex picks its pair. Submit
 * adds or updates depending on stat and edit_id, which the edit menu sets and init resets;
 * dragging a row rewrites the sort column of every row shown.
 */
using CYTELIO.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class product_Info_list_frm : _public_Form
    {
        /// <summary>
        /// Grid source after format_dt renames the columns to the Chinese headers; drag-drop
        /// reorders its rows and reads its "ID" column to write sort values.
        /// </summary>
        DataTable main_dt;
        /// <summary>
        /// Every insert, update, delete and select against product_Info_set_list goes through this
        /// helper.
        /// </summary>
        PublicModelTables tables = new PublicModelTables("product_Info_set_list");
        M_Process m_Process = new M_Process();

        public product_Info_list_frm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load calls Contains on this, so it must be set before the form is shown.
        /// </summary>
        public String Type { set; get; }
        public String Product_Info_id { set; get; }
        public String ProductCode { set; get; }

        /// <summary>
        /// 0 means Submit inserts a new row; 1 means it updates the row whose id is in edit_id. The
        /// edit menu sets 1 and init resets it to 0; any other value makes Submit do nothing.
        /// </summary>
        int stat = 0;
        string edit_id = "0";
        /// <summary>
        /// One [process id, process name] pair for each CB_process item, in the same order.
        /// </summary>
        List<String[]> list_Types = new List<string[]>();

        /// <summary>
        /// One [dictionary Value, Name] pair for each cb_attr item, in the same order; the Value is
        /// the code stored in CodeType.
        /// </summary>
        List<String[]> list_CodeType = new List<string[]>();
        /// <summary>
        /// ESOPAttribute dictionary entries, read once when the form is constructed and used to map
        /// option names to stored codes and back.
        /// </summary>
        List<SYS_DIC> list_sys_dic = CacheHelper.GetDic("ESOPAttribute", "", "");
        private void product_Info_frm_Load(object sender, EventArgs e)
        {
            if (Type.Contains("SOP看板设定"))
            {
                this.Text = "SOP看板设定";
            }
            if (Type.Contains("工艺信息设定"))
            {
                this.Text = "工艺信息设定";
            }
            string strwhere = string.Empty;
            // With SOP Type only processes whose MEMO is 'ESOP' are listed, with the other Type
            // the rest; if Type contains both strings, both clauses are appended.
            if (Type.Contains("SOP看板设定"))
            {
                strwhere += " and MEMO='ESOP'";
            }
            if (Type.Contains("工艺信息设定"))
            {
                strwhere += " and  MEMO !='ESOP' or MEMO is null ";
            }

            DataTable dt_process_list = new PublicModelTables("process").get_list(strwhere);
            List<string> list_kilns = new List<string>();
            List<string> list_kilns_id = new List<string>();//工序id
            // Cleared first so that the pairs match the newly loaded combo list one to one.
            list_Types.Clear();
            for (int i = 0; i < dt_process_list.Rows.Count; i++)
            {
                list_kilns.Add(dt_process_list.Rows[i]["process_name"].ToString());
                list_kilns_id.Add(dt_process_list.Rows[i]["id"].ToString());//工序id

                list_Types.Add(new string[] { dt_process_list.Rows[i]["id"].ToString(), dt_process_list.Rows[i]["process_name"].ToString() });
            }


            // Clearing DataSource first drops the previous binding before the new list is
            // assigned.
            CB_process.DataSource = null;
            CB_process.DataSource = list_kilns;
            DataCodeTypeBind();
            bind();
        }


        //数据来源绑定，配置类型在进程主表数据中查询
        public void DataCodeTypeBind()
        {
            //判断如果没有工艺就不运行下面的程序
            if (CB_process.Items.Count == 0)
            {
                return;
            }

            // Gets the process_list rows of the process whose name is the combo text; single
            // quotes in the name are doubled because the name is put straight into the SQL.
            PublicModelTables table = new PublicModelTables("process_list");
            DataTable dt_process_list = table.get_sql_list("select a.id,a.name from process_list a left join process b  on a.process_id = b.id where b.PROCESS_NAME = '" + CB_process.Text.ToString().Replace("'", "''") + "'");

            List<string> list_kilns = new List<string>();
            List<string> list_kilns_id = new List<string>();//工序id           

            list_CodeType.Clear();
            for (int i = 0; i < dt_process_list.Rows.Count; i++)
            {
                list_kilns.Add(dt_process_list.Rows[i]["name"].ToString());
                list_kilns_id.Add(dt_process_list.Rows[i]["id"].ToString());//工序id

                // Each option name must exist in the ESOPAttribute dictionary, because First
                // throws when nothing matches and binding stops there.
                var result = list_sys_dic.Where(a => a.Name == dt_process_list.Rows[i]["name"].ToString()).First();
                
                // For example, option name "X" with dictionary value "3" is stored as ["3","X"],
                // so cb_attr index i gives code list_CodeType[i][0].
                list_CodeType.Add(new string[] { result.Value, result.Name });
            }

            cb_attr.DataSource = null;
            cb_attr.DataSource = list_kilns;
        }
        private void bind()
        {
            list_bind();
        }

        /// <summary>
        /// Turns the selected process name into its id, loads this product's rows for that process
        /// ordered by sort, then replaces stored flags and codes with display text.
        /// </summary>
        public void list_bind()
        {
            // The combo is bound to a plain string list, so SelectedValue is the process name;
            // with no selection it becomes an empty string, matches no process and shows the
            // message.
            DataTable dt_process = new PublicModelTables("process").get_list(string.Format(" and process_name = '{0}'", Convert.ToString(CB_process.SelectedValue).Replace("'", "''")));
            if (dt_process.Rows.Count == 0)
            {
                GenericHelp.msgbox("找不到工艺！");
                return;
            }
            // The process id is inserted unquoted, while the product id is quoted with single
            // quotes doubled.
            string strwhere = string.Format("and types={0} and Product_Info_id = '{1}'", dt_process.Rows[0]["Id"], (Product_Info_id ?? "").Replace("'", "''"));
            DataTable dt = tables.get_list(strwhere, "order by sort");
            Dictionary<string, string> dic_name = new Dictionary<string, string>();
            dic_name.Add("id", "ID");
            dic_name.Add("ProductCode", "产品编码");
            dic_name.Add("Types", "工序名称");
            dic_name.Add("CodeType", "采集内容");
            dic_name.Add("value", "采集数量");
            dic_name.Add("sort", "排序");
            dic_name.Add("Length", "长度");
            dic_name.Add("IsCheck", "是否过站校验");
            dic_name.Add("IsRepeat", "是否去除重复");

            // The loop below reads columns by the Chinese headers given here, so the names in
            // dic_name and in the loop must match.
            main_dt = tables.format_dt(dt, dic_name);
            for (int i = 0; i < main_dt.Rows.Count; i++)
            {
                // Only the stored value "1" shows as 是; "0", empty or any other value shows as 否.
                if (main_dt.Rows[i]["是否过站校验"].ToString() == "1")
                    main_dt.Rows[i]["是否过站校验"] = "是";
                else
                    main_dt.Rows[i]["是否过站校验"] = "否";

                if (main_dt.Rows[i]["是否去除重复"].ToString() == "1")
                    main_dt.Rows[i]["是否去除重复"] = "是";
                else
                    main_dt.Rows[i]["是否去除重复"] = "否";


                // dt_process holds only the selected process, and the grid rows were filtered by
                // that id, so the first match gives its name.
                string atr_value = dt_process.Select(string.Format("id='{0}'", main_dt.Rows[i]["工序名称"]))[0]["process_name"].ToString();
                main_dt.Rows[i]["工序名称"] = atr_value;


                // Reverse lookup from stored code to option name; a code missing from the
                // dictionary makes First throw.
                var result = list_sys_dic.Where(a => a.Value == main_dt.Rows[i]["采集内容"].ToString()).First();
                main_dt.Rows[i]["采集内容"] = result.Name;
            }
            dataGridView1.DataSource = main_dt;

            // AllowUserToAddRows is false, so the row count equals the number of records.
            LB_info.Text = string.Format("合共{0}条记录", dataGridView1.Rows.Count);
        }
        /// <summary>
        /// Clears the inputs and returns to add mode; both combos keep their current selection.
        /// </summary>
        void init()
        {
            txt_value.Text = "";
            TB_Length.Text = "0";
            CB_IsCheck.Checked = false;
            CB_IsRepeat.Checked = false;
            edit_id = "0";
            stat = 0;
            BTN_submit.Text = "提交";
        }
        /// <summary>
        /// Updates row edit_id with the current inputs. sort is taken from the current grid row's
        /// position, for example the third row gets "3", so a row must be current.
        /// </summary>
        void saving()
        {
            string id = (dataGridView1.CurrentRow.Index + 1).ToString();

            Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    { "Product_Info_id",Product_Info_id},
                    { "ProductCode", ProductCode },
                    { "Types", list_Types[CB_process.SelectedIndex][0] },
                    { "CodeType", list_CodeType[cb_attr.SelectedIndex][0]},
                    { "value", txt_value.Text },
                    { "sort", id },
                    { "Length", TB_Length.Text },
                    { "IsCheck",CB_IsCheck.Checked?"1":"0"},
                    { "IsRepeat",CB_IsRepeat.Checked?"1":"0"},
                };

            // On success the grid is reloaded before the form resets to add mode.
            if (tables.update_db(dic, "and id='" + edit_id + "'"))
            {
                list_bind();
                init(); MessageBoxBingLing.Show("保存成功");
            }
        }
        /// <summary>
        /// Refuses a second row with the same product, process and option code; otherwise inserts
        /// with sort one past the rows shown, so with 4 rows the new one gets 5 and lands last.
        /// </summary>
        void adding()
        {
            // Both combo indexes are -1 when a combo is empty, which makes the list indexer throw;
            // the exception ends up in the Submit handler's catch.
            if (tables.get_item("and Product_Info_id='" + (Product_Info_id ?? "").Replace("'", "''") + "' and Types = " + list_Types[CB_process.SelectedIndex][0] + " and CodeType ='" + list_CodeType[cb_attr.SelectedIndex][0].Replace("'", "''") + "'").Count > 0)
            {
                MessageBoxBingLing.Show("对应模组已经添加！");
            }
            else
            {
                string id = (dataGridView1.Rows.Count + 1).ToString();
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    { "Product_Info_id",Product_Info_id},
                    { "ProductCode", ProductCode },
                    { "Types", list_Types[CB_process.SelectedIndex][0] },
                    { "CodeType", list_CodeType[cb_attr.SelectedIndex][0]},
                    { "value", txt_value.Text },
                    { "sort", id },
                    { "Length", TB_Length.Text },
                    { "IsCheck",CB_IsCheck.Checked?"1":"0"},
                    { "IsRepeat",CB_IsRepeat.Checked?"1":"0"},
                };

                if (tables.insert_db(dic) > 0)
                {
                    list_bind();
                    init(); MessageBoxBingLing.Show("添加成功");
                }
            }
        }

        /// <summary>
        /// Checks only that both boxes are non-empty; their contents go to the database as typed.
        /// Exceptions from adding or saving are passed to Log.ExceptionTips.
        /// </summary>
        private void BTN_submit_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_value.Text))
                {
                    MessageBoxBingLing.Show("采集数量不能为空"); return;
                }
                if (string.IsNullOrEmpty(TB_Length.Text))
                {
                    MessageBoxBingLing.Show("长度不能为空"); return;
                }
                if (stat == 0)
                    adding();
                else if (stat == 1)
                    saving();
            }
            catch (Exception a)
            {
                Log.ExceptionTips(a, 0);
            }
        }

        /// <summary>
        /// Loads the clicked row by its ID column, copies its values into the inputs and selects
        /// both combos by mapping the stored id and code back to names.
        /// </summary>
        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string Id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            Dictionary<string, string> fdata = tables.get_item(" and id='" + Id + "'");            
            if (fdata.Count > 0)
            {
                if (fdata["IsCheck"] == "1")
                    CB_IsCheck.Checked = true;
                else
                    CB_IsCheck.Checked = false;
                if (fdata["IsRepeat"] == "1")
                    CB_IsRepeat.Checked = true;
                else
                    CB_IsRepeat.Checked = false;
                txt_value.Text = fdata["value"];
                TB_Length.Text = fdata["Length"];

                // Selecting the process can raise SelectedIndexChanged; DataCodeTypeBind is still
                // called right after so that list_CodeType matches this process before the option
                // is looked up.
                list_Types.ForEach(a =>
                {
                    if (a[0] == fdata["Types"])
                    {
                        CB_process.SelectedItem = a[1];
                    }
                });
                DataCodeTypeBind();
                list_CodeType.ForEach(a =>
                {
                    if (a[0] == fdata["CodeType"])
                    {
                        cb_attr.SelectedItem = a[1];
                    }
                });

                // Switching to edit mode comes last, so it only happens once the record was found.
                edit_id = Id;
                BTN_submit.Text = "修改";
                stat = 1;
            }
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string Id = dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            if (MessageBoxBingLing.Show(this, "确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // init runs after the delete as well, which also ends any pending edit mode.
                tables.delete_item(Id);
                list_bind();
                init();
            }
        }

        /// <summary>
        /// A new process changes both the list of options and the rows shown, so both are rebuilt.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataCodeTypeBind();
            list_bind();
        }

        #region 拖动排序代码块
        // Rectangle from Mouse cursor and a queue 
        Rectangle dragBoxFromMouseDown = Rectangle.Empty;
        /// <summary>
        /// -1 means no row. ToDrag is set on mouse down, ToDrop on drop, and Over is the row that
        /// has the red target line drawn.
        /// </summary>
        int indexOfItemUnderMouseToDrop = -1;
        int indexOfItemUnderMouseToDrag = -1;
        int indexOfItemUnderMouseOver = -1;

        /// <summary>
        /// 记录需拖动的行
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a press on a cell records a row to drag; presses elsewhere return at once.
            DataGridView.HitTestInfo hittest = this.dataGridView1.HitTest(e.X, e.Y);

            if (hittest.Type != DataGridViewHitTestType.Cell) return;

            // Store the row index that potential Drag(DoDrapDrop) may occur
            this.indexOfItemUnderMouseToDrag = hittest.RowIndex;

            if (this.indexOfItemUnderMouseToDrag > -1)
            {
                // Remember the point where mouse down occured. 
                // The DragSize indicates the size that mouse can move 
                // before a drag event should be started.                                 
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                this.dragBoxFromMouseDown = new Rectangle(
                                                          new Point(e.X - (dragSize.Width / 2),
                                                                    e.Y - (dragSize.Height / 2)),
                                                dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over an item in the DataGridView.
                this.dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Mouse.Up  清除记录的开始拖动行
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragBoxFromMouseDown = Rectangle.Empty;
        }


        /// <summary>
        /// MouseMove  开始拖动
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the cursor has left the
            // DragSize box centred on the press point; with a 4x4 size and a press at (100,50) the
            // box spans 98..102 by 48..52.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) return;
            // If the mouse moves outside the rectangle, start the drag.
            if (this.dragBoxFromMouseDown == Rectangle.Empty ||
                this.dragBoxFromMouseDown.Contains(e.X, e.Y)) return;

            if (this.indexOfItemUnderMouseToDrag < 0) return;

            // Proceed with the drag and drop, passing in the list item.                   
            DataGridViewRow draggedRow = this.dataGridView1.Rows[this.indexOfItemUnderMouseToDrag];
            // DoDragDrop does not return until the drop or cancel, with DragOver and DragDrop
            // running meanwhile; afterwards the target line is cleared.
            DragDropEffects dropEffect = this.dataGridView1.DoDragDrop(draggedRow, DragDropEffects.All);

            OnRowDragOver(-1);
        }

        /// <summary>
        /// 标记拖动目标行
        /// </summary>
        /// <param name="rowIndex"></param>
        private void OnRowDragOver(int rowIndex)
        {
            // Repaints only when the target changes, invalidating the old row to erase its line
            // and the new one to draw it.
            if (this.indexOfItemUnderMouseOver == rowIndex) return;

            int oldIndex = this.indexOfItemUnderMouseOver;

            // The current index being dragged over should not be drawn as focus rectangle.
            this.indexOfItemUnderMouseOver = rowIndex;

            // Invalidate the previous index so the row can be refreshed 
            // to clear the rectangle indicating the drag target.
            if (oldIndex > -1)
                this.dataGridView1.InvalidateRow(oldIndex);

            if (rowIndex > -1)
                this.dataGridView1.InvalidateRow(rowIndex);
        }

        /// <summary>
        /// 拖拽到指定行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            // Drag event coordinates are screen coordinates, so they are converted before the hit
            // test.
            Point clientPoint = this.dataGridView1.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hittest = this.dataGridView1.HitTest(clientPoint.X, clientPoint.Y);

            // Should not allow dragging onto an empty row, or onto itself.
            if (hittest.Type != DataGridViewHitTestType.Cell || hittest.RowIndex == this.indexOfItemUnderMouseToDrag)
            {
                // Outside a cell or over the dragged row itself the drop is refused and the line
                // is removed.
                e.Effect = DragDropEffects.None;
                OnRowDragOver(-1);
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                OnRowDragOver(hittest.RowIndex);
            }
        }

        /// <summary>
        /// 拖动完成后设置排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = this.dataGridView1.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hittest = this.dataGridView1.HitTest(clientPoint.X, clientPoint.Y);

            // Drops outside cells and drops on the row just below the dragged one are ignored.
            if (hittest.Type != DataGridViewHitTestType.Cell || hittest.RowIndex == this.indexOfItemUnderMouseToDrag + 1) return;

            indexOfItemUnderMouseToDrop = hittest.RowIndex;

            // The values are copied into a new row before the original is removed.
            DataRow dr = main_dt.NewRow();
            dr.ItemArray = main_dt.Rows[indexOfItemUnderMouseToDrag].ItemArray;
            main_dt.Rows.RemoveAt(indexOfItemUnderMouseToDrag);

            // Removing the dragged row moves later rows up one: dragging row 1 onto row 4 inserts
            // at 3, just above that row.
            if (indexOfItemUnderMouseToDrag < indexOfItemUnderMouseToDrop) indexOfItemUnderMouseToDrop--;

            main_dt.Rows.InsertAt(dr, indexOfItemUnderMouseToDrop);
            string sql_value = string.Empty;
            //重新组合sql语句，修改排序
            for (int i = 1; i <= main_dt.Rows.Count; i++)
            {
                // All statements go in one batch that numbers sort from 1 in the table's new
                // order, for example three rows give sort 1, 2 and 3 by ID.
                sql_value += string.Format(" update product_Info_set_list set sort={0} where Id={1} ", i, main_dt.Rows[i - 1]["ID"]);
            }

            if (!tables.update_sql(sql_value))
            {
                GenericHelp.msgbox("修改顺序失败，请稍后再试");
            }
            // Reloads from the database, so the grid shows the stored order whether or not the
            // update worked.
            bind();
        }
        /// <summary>
        /// 绘制拖动目标标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == this.indexOfItemUnderMouseOver)
                // If the index of the above row is same as the target drop location,
                // then draw a focus rectangle below the MouseUp row.                                         
                e.Graphics.FillRectangle(Brushes.Red, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, 2);
        }
        #endregion

        /// <summary>
        /// A left or right click on a data row makes it the only selected and current row, so edit
        /// and delete act on the clicked row; a right click also opens the menu at the cursor.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    dataGridView1.CurrentCell =
                    dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                if (e.Button == MouseButtons.Right)
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);

            }
        }
    }
}
