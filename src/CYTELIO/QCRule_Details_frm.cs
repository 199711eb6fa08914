/*
 * Edits one quality-inspection standard: its name, executive standard, type and remark, plus an
 * ordered list of detail items kept in an in-memory DataTable that is bound to the grid. On load,
 * Type picks either a blank add form or an edit form filled from the QualityInspectionStandardInfo
 * and QualityInspectionStandardDetailInfo tables for ISCode. Items are added or changed through
 * the entry panel, changed or removed through the grid's context menu, and reordered by dragging
 * rows, with 顺序 renumbered after each move or delete. Confirming builds one batch of parameterised
 * statements covering the main row and every detail row and passes it to ExecuteSqlTran.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class QCRule_Details_frm : _public_Form
    {
        #region MyRegion

        /// <summary>
        /// Code of the standard being edited; the caller sets it before showing the form in edit
        /// mode, and in add mode Btn_Insert_Click overwrites it with a new serial number.
        /// </summary>
        public string ISCode = string.Empty;
        /// <summary>
        /// "Insert" opens the form in add mode; any other value, including the empty default, is
        /// treated as edit and loads ISCode from the database.
        /// </summary>
        public string Type = string.Empty;
        /// <summary>
        /// Holds the main row read for ISCode in edit mode; only Rows[0] is used to fill the header
        /// fields.
        /// </summary>
        private DataTable main_dt = new DataTable();
        /// <summary>
        /// Working copy of the detail items, and the only source Btn_Insert_Click reads when
        /// saving. A range item stores its reference value as "min~max", and every reader splits on
        /// '~' to get the two bounds back.
        /// </summary>
        private DataTable QcDetailDataTable = new DataTable();
        /// <summary>
        /// 顺序 of the row picked through the 修改 menu item; Btn_Details_Click uses it to find the row
        /// to overwrite.
        /// </summary>
        string Sn = string.Empty;
        /// <summary>
        /// Table wrappers used for the header, the detail rows and the type list; the detail
        /// wrapper also runs the save transaction.
        /// </summary>
        PublicModelTables m_QualityInspectionStandardInfo = new PublicModelTables("QualityInspectionStandardInfo");
        PublicModelTables m_QualityInspectionStandardDetailInfo = new PublicModelTables("QualityInspectionStandardDetailInfo");
        PublicModelTables m_InspecStandardType = new PublicModelTables("InspecStandardType");
        /// <summary>
        /// Drag-and-drop state: the row being dragged, the row it is dropped on, and the row
        /// currently marked as the drop target, with -1 meaning none.
        /// </summary>
        int indexOfItemUnderMouseToDrop = -1;
        int indexOfItemUnderMouseToDrag = -1;
        int indexOfItemUnderMouseOver = -1;
        /// <summary>
        /// Area around the mouse-down point; leaving it while the left button is held starts a
        /// drag, and Rectangle.Empty means no drag is pending.
        /// </summary>
        Rectangle dragBoxFromMouseDown = Rectangle.Empty;
        #endregion
        public QCRule_Details_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the type list, creates the five string columns of QcDetailDataTable, and in edit
        /// mode copies the stored standard into the controls and the table.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = m_InspecStandardType.get_list("", "order by ISTypeId desc", 100);
            CB_ISType.DataSource = dt;
            CB_ISType.DisplayMember = "ISTypeName";
            CB_ISType.ValueMember = "ISTypeId";
            // SelectedIndex -1 leaves no type chosen, so a new standard cannot be saved until the
            // user picks one (see the check in Btn_Insert_Click).
            CB_ISType.SelectedIndex = -1;
            // Columns are added here rather than in the field initialiser, so Form_Load is
            // expected to run once per form instance.
            QcDetailDataTable.Columns.Add(new DataColumn("顺序", typeof(string)));
            QcDetailDataTable.Columns.Add(new DataColumn("检测项目", typeof(string)));
            QcDetailDataTable.Columns.Add(new DataColumn("检测类型", typeof(string)));
            QcDetailDataTable.Columns.Add(new DataColumn("检测参考值", typeof(string)));
            QcDetailDataTable.Columns.Add(new DataColumn("检测设备", typeof(string)));

            this.Text = "编辑质检标准";
            if (Type == "Insert")
            {
                this.Text = "增加质检标准";
            }
            else
            {
                // Single quotes are doubled because ISCode is placed inside a quoted literal in
                // the filter text; a null ISCode becomes an empty string.
                string safeCode = (ISCode ?? string.Empty).Replace("'", "''");
                main_dt = m_QualityInspectionStandardInfo.get_list(" and ISCode='" + safeCode + "'", "", 0);
                // Edit mode needs at least one row for ISCode; Rows[0] is read without checking
                // the count.
                CB_ISType.SelectedValue = main_dt.Rows[0]["ISTypeId"];
                Txt_ISName.Text = main_dt.Rows[0]["ISName"].ToString();
                Txt_ExecutiveStandard.Text = main_dt.Rows[0]["ExecutiveStandard"].ToString();
                Txt_Remark.Text = main_dt.Rows[0]["Remark"].ToString();

                // Ordering by SNO keeps the stored item order, which becomes the grid order and
                // the starting 顺序 values.
                System.Data.DataTable detail_dt = m_QualityInspectionStandardDetailInfo.get_list(" and ISCode='" + safeCode + "'", "order by SNO ", 0);
                foreach (System.Data.DataRow dr in detail_dt.Rows)
                {
                    System.Data.DataRow row = QcDetailDataTable.NewRow();
                    row["顺序"] = dr["SNO"];
                    row["检测项目"] = dr["ItemName"];
                    // ISItemType "2" maps to 文本 and every other value to 范围; the save code applies
                    // the reverse mapping, 文本 to "2" and 范围 to "1".
                    row["检测类型"] = dr["ISItemType"].ToString() == "2" ? "文本" : "范围";
                    if (row["检测类型"].ToString() == "文本")
                        row["检测参考值"] = dr["IndexReq"].ToString();
                    else
                        row["检测参考值"] = dr["MinValue"].ToString() + "~" + dr["MaxValue"].ToString() ; 
                    row["检测设备"] = dr["InsDevice"].ToString();
                    QcDetailDataTable.Rows.Add(row);
                }               
            }           
            // Binding happens after the rows are loaded; Init then resets the entry panel to an
            // empty text item.
            bind();
            Init();
        }

        /// <summary>
        /// Puts the entry panel back to an empty 文本 item. Setting RB_Text.Checked here does not run
        /// Rb_CheckedChanged, because that handler is wired to Click, so the visibility has to be
        /// set directly in this method.
        /// </summary>
        private void Init()
        {
            Lb_IndexReq.Visible = true;
            Txt_IndexReq.Visible = true;
            RB_Text.Checked = true;
            LB_MinValue.Visible = false;
            LB__MaxValue.Visible = false;
            Txt_MinValue.Visible = false;
            Txt_MaxValue.Visible = false;
            Txt_IndexReq.Clear();
            Txt_MinValue.Clear();
            Txt_MaxValue.Clear();
            Txt_InsDevice.Clear();
            Txt_ItemName.Clear();
        }
        /// <summary>
        /// Shows the single reference-value box for 文本 and the min/max pair for 范围. It is attached
        /// to the radio buttons' Click events, so code that sets Checked calls it by hand.
        /// </summary>
        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_Number.Checked)
            {
                Lb_IndexReq.Visible = false;
                Txt_IndexReq.Visible = false;
                LB_MinValue.Visible = true;
                LB__MaxValue.Visible = true;
                Txt_MinValue.Visible = true;
                Txt_MaxValue.Visible = true;
            }

            if (RB_Text.Checked)
            {
                Lb_IndexReq.Visible = true;
                Txt_IndexReq.Visible = true;
                LB_MinValue.Visible = false;
                LB__MaxValue.Visible = false;
                Txt_MinValue.Visible = false;
                Txt_MaxValue.Visible = false;
            }

        }

        /// <summary>
        /// Adds a new item from the entry panel, or overwrites the item whose 顺序 equals Sn when the
        /// button reads 修改, which the context menu sets. Afterwards the panel is cleared and the
        /// button goes back to add mode either way.
        /// </summary>
        private void Btn_Details_Click(object sender, EventArgs e)
        {
            if (Btn_Details.Text == "修改")
            {
                #region
                // Every row whose 顺序 matches Sn is overwritten, and its position and 顺序 stay the
                // same; if no row matches, nothing changes.
                for (int i = 0; i < QcDetailDataTable.Rows.Count; i++)
                {

                    if (QcDetailDataTable.Rows[i]["顺序"].ToString() == Sn)
                    {
                        QcDetailDataTable.Rows[i]["检测项目"] = Txt_ItemName.Text;
                        QcDetailDataTable.Rows[i]["检测类型"] = RB_Text.Checked ? "文本" : "范围";
                        if (QcDetailDataTable.Rows[i]["检测类型"].ToString() == "文本")
                            QcDetailDataTable.Rows[i]["检测参考值"] = Txt_IndexReq.Text;
                        else
                            QcDetailDataTable.Rows[i]["检测参考值"] = Txt_MinValue.Text + "~" + Txt_MaxValue.Text;
                        QcDetailDataTable.Rows[i]["检测设备"] = Txt_InsDevice.Text;
                    }                 
                }
                #endregion
            }
            else
            {
                System.Data.DataRow row = QcDetailDataTable.NewRow();
                // The number is one past the grid's row count before the add, so items are numbered
                // 1..n as after a drag. AllowUserToAddRows is off, so the count holds only real rows.
                row["顺序"] = (dataGridView1.Rows.Count + 1).ToString();
                row["检测项目"] = Txt_ItemName.Text;
                row["检测类型"] = RB_Text.Checked ? "文本" : "范围";
                if (row["检测类型"].ToString() == "文本")
                    row["检测参考值"] = Txt_IndexReq.Text;
                else
                    row["检测参考值"] = Txt_MinValue.Text + "~" + Txt_MaxValue.Text;
                row["检测设备"] = Txt_InsDevice.Text;
                QcDetailDataTable.Rows.Add(row);
            }
            // Assigning the same table again refreshes the grid after the edit.
            dataGridView1.DataSource = QcDetailDataTable;
            Init();
            Btn_Details.Text = "添加";
        }

        /// <summary>
        /// Saves the whole form in one transaction. It needs a selected type and at least one
        /// detail item, otherwise it shows a message and stops. A failed transaction leaves the
        /// form open with its data.
        /// </summary>
        private void Btn_Insert_Click(object sender, EventArgs e)
        {
            if (CB_ISType.SelectedValue == null)
            {
                GenericHelp.msgbox("请选择检验类型");
                return;
            }
            if (QcDetailDataTable.Rows.Count > 0)
            {
                if (Type == "Insert")
                {
                    // A new code is taken from the "Q" serial sequence and stored in ISCode, so
                    // every detail insert below uses the same value.
                    ISCode = m_QualityInspectionStandardInfo.serial_number("Q")["serial_number"];

                    // Each key is the SQL text and each value maps parameter names to string
                    // values; ExecuteSqlTran gets the whole batch in one call.
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> Cmd = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
                    string Sqlstr = string.Format(@"
                        INSERT INTO [QualityInspectionStandardInfo]
                                   ([ISCode]
                                   ,[ISName]
                                   ,[ExecutiveStandard]
                                   ,[ISTypeId]
                                   ,[Remark]
                                   ,[Status]
                                   ,[CreatedBy]
                                   ,[CreatedDate]
                                   ,[ModifiedBy]
                                   ,[ModifiedDate])
                             VALUES
                                   (@ISCode
                                   ,@ISName
                                   ,@ExecutiveStandard
                                   ,@ISTypeId
                                   ,@Remark
                                   ,@Status
                                   ,@CreatedBy
                                   ,@CreatedDate
                                   ,@ModifiedBy
                                   ,@ModifiedDate)");
                    System.Collections.Generic.Dictionary<string, string> Parameter = new System.Collections.Generic.Dictionary<string, string>()
                {
                        {"@ISCode",ISCode},
                        {"@ISName",Txt_ISName.Text.Trim()},
                        {"@ExecutiveStandard",Txt_ExecutiveStandard.Text},
                        {"@ISTypeId",CB_ISType.SelectedValue.ToString()},
                        {"@Remark",Txt_Remark.Text.Trim()},
                        {"@Status","Normal"},
                        {"@CreatedBy",GenericHelp.UserName},
                        {"@CreatedDate",DateTime.Now.ToString()},
                        {"@ModifiedBy",GenericHelp.UserName},
                        {"@ModifiedDate",DateTime.Now.ToString()}     
                };
                    Cmd.Add(Sqlstr, Parameter);
                    // Each detail row gets its own INSERT with the row index added to the SQL and
                    // to every parameter name, for example @SNO0 and @SNO1. This keeps the
                    // dictionary keys apart and keeps the parameter names from clashing inside the
                    // batch.
                    for (int i = 0; i < QcDetailDataTable.Rows.Count; i++)
                    {

                        Sqlstr = string.Format(@"
                        INSERT INTO [QualityInspectionStandardDetailInfo]
                                   ([ISCode]
                                   ,[SNO]
                                   ,[ItemName]
                                   ,[MaxValue]
                                   ,[MinValue]
                                   ,[ISItemType]
                                   ,[IndexReq]
                                   ,[InsDevice])
                             VALUES
                                   (@ISCode{0}
                                   ,@SNO{0}
                                   ,@ItemName{0}
                                   ,@MaxValue{0}
                                   ,@MinValue{0}
                                   ,@ISItemType{0}
                                   ,@IndexReq{0}
                                   ,@InsDevice{0})", i);
                        Parameter = new System.Collections.Generic.Dictionary<string, string>()
                    {
                            {"@ISCode"+i.ToString(),ISCode},
                            {"@SNO"+i.ToString(),QcDetailDataTable.Rows[i]["顺序"].ToString()},
                            {"@ItemName"+i.ToString(),QcDetailDataTable.Rows[i]["检测项目"].ToString()},
                            {"@ISItemType"+i.ToString(),QcDetailDataTable.Rows[i]["检测类型"].ToString() == "文本"?"2":"1"},                                                 
                            {"@InsDevice"+i.ToString(),QcDetailDataTable.Rows[i]["检测设备"].ToString()}                           
                    };
                        if (QcDetailDataTable.Rows[i]["检测类型"].ToString() == "文本")
                        {
                            // A 文本 item saves its reference text and "0" for both bounds.
                            Parameter.Add("@IndexReq"+i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString());
                            Parameter.Add("@MaxValue"+i.ToString(), "0");
                            Parameter.Add("@MinValue"+i.ToString(), "0");
                        }
                        else
                        {
                            // A 范围 item saves a single space as IndexReq and splits "min~max" into
                            // its two bounds; with "1.5~3", MinValue gets "1.5" and MaxValue gets
                            // "3".
                            Parameter.Add("@IndexReq" + i.ToString(), " ");
                            Parameter.Add("@MaxValue" + i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString().Split('~')[1]);
                            Parameter.Add("@MinValue" + i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString().Split('~')[0]);
                        }
                        Cmd.Add(Sqlstr, Parameter);
                    }
                    if (m_QualityInspectionStandardDetailInfo.ExecuteSqlTran(Cmd))
                    {
                        GenericHelp.msgbox("操作成功");
                        this.Close();
                    }
                }
                else
                {
                    // Edit mode updates the main row, deletes all detail rows for ISCode, and then
                    // inserts the current grid rows again, so deleted or reordered items are
                    // replaced as a whole.
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> Cmd = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
                    string Sqlstr = string.Format(@"
                           UPDATE QualityInspectionStandardInfo SET 
                                    ISName=@ISName,
                                    ExecutiveStandard=@ExecutiveStandard,                      
                                    ISTypeId=@ISTypeId,
                                    Remark=@Remark,
                                    ModifiedBy=@ModifiedBy,
                                    ModifiedDate=@ModifiedDate
                             where
                                   ISCode=@ISCode");
                    System.Collections.Generic.Dictionary<string, string> Parameter = new System.Collections.Generic.Dictionary<string, string>()
                {
                        {"@ISCode",ISCode},
                        {"@ISName",Txt_ISName.Text.Trim()},
                        {"@ExecutiveStandard",Txt_ExecutiveStandard.Text},
                        {"@ISTypeId",CB_ISType.SelectedValue.ToString()},
                        {"@Remark",Txt_Remark.Text.Trim()},
                        {"@ModifiedBy",GenericHelp.UserName},
                        {"@ModifiedDate",DateTime.Now.ToString()}     
                };
                    Cmd.Add(Sqlstr, Parameter);

                    // This delete is added before the inserts; it has to run before them, or it
                    // would also remove the rows that were just inserted.
                    Sqlstr = string.Format(@" DELETE QualityInspectionStandardDetailInfo where ISCode=@ISCode");
                    Parameter = new System.Collections.Generic.Dictionary<string, string>()
                {
                        {"@ISCode",ISCode}                 
                };
                    Cmd.Add(Sqlstr, Parameter);
                    // Same per-row inserts as in add mode, using the existing ISCode.
                    for (int i = 0; i < QcDetailDataTable.Rows.Count; i++)
                    {

                        Sqlstr = string.Format(@"
                        INSERT INTO [QualityInspectionStandardDetailInfo]
                                   ([ISCode]
                                   ,[SNO]
                                   ,[ItemName]
                                   ,[MaxValue]
                                   ,[MinValue]
                                   ,[ISItemType]
                                   ,[IndexReq]
                                   ,[InsDevice])
                             VALUES
                                   (@ISCode{0}
                                   ,@SNO{0}
                                   ,@ItemName{0}
                                   ,@MaxValue{0}                                  
                                   ,@MinValue{0}
                                   ,@ISItemType{0}
                                   ,@IndexReq{0}
                                   ,@InsDevice{0})", i);
                        Parameter = new System.Collections.Generic.Dictionary<string, string>()
                    {
                            {"@ISCode"+i.ToString(),ISCode},
                            {"@SNO"+i.ToString(),QcDetailDataTable.Rows[i]["顺序"].ToString()},
                            {"@ItemName"+i.ToString(),QcDetailDataTable.Rows[i]["检测项目"].ToString()},
                            {"@ISItemType"+i.ToString(),QcDetailDataTable.Rows[i]["检测类型"].ToString() == "文本"?"2":"1"},                                                 
                            {"@InsDevice"+i.ToString(),QcDetailDataTable.Rows[i]["检测设备"].ToString()}                           
                    };
                        if (QcDetailDataTable.Rows[i]["检测类型"].ToString() == "文本")
                        {
                            Parameter.Add("@IndexReq" + i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString());
                            Parameter.Add("@MaxValue" + i.ToString(), "0");
                            Parameter.Add("@MinValue" + i.ToString(), "0");
                        }
                        else
                        {
                            Parameter.Add("@IndexReq" + i.ToString(), " ");
                            Parameter.Add("@MaxValue" + i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString().Split('~')[1]);
                            Parameter.Add("@MinValue" + i.ToString(), QcDetailDataTable.Rows[i]["检测参考值"].ToString().Split('~')[0]);
                        }
                        Cmd.Add(Sqlstr, Parameter);
                    }
                    if (m_QualityInspectionStandardDetailInfo.ExecuteSqlTran(Cmd))
                    {
                        GenericHelp.msgbox("操作成功");
                        this.Close();
                    }
                }
            }
            else
            {
                GenericHelp.msgbox("请添加质检标准明细");
            }
        }

        /// <summary>
        /// Shows QcDetailDataTable in the grid and turns off the new-row line, so the grid's row
        /// count equals the item count that the add path uses for numbering.
        /// </summary>
        private void bind()
        {
            dataGridView1.DataSource = QcDetailDataTable;
            dataGridView1.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Copies the current grid row into the entry panel, remembers its 顺序 in Sn, and switches
        /// Btn_Details into 修改 mode so the next click overwrites that row.
        /// </summary>
        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            Sn = dataGridView1.CurrentRow.Cells["顺序"].Value.ToString();
            Txt_ItemName.Text = dataGridView1.CurrentRow.Cells["检测项目"].Value.ToString();
            if (dataGridView1.CurrentRow.Cells["检测类型"].Value.ToString() == "文本")
            {              
                RB_Text.Checked = true;
                // Called directly because setting Checked does not raise Click, which is the event
                // the handler listens to.
                Rb_CheckedChanged(sender, e);
                Txt_IndexReq.Text = dataGridView1.CurrentRow.Cells["检测参考值"].Value.ToString();
            }
            if (dataGridView1.CurrentRow.Cells["检测类型"].Value.ToString() == "范围")
            {             
                RB_Number.Checked = true;
                Rb_CheckedChanged(sender, e);
                // "1.5~3" fills min with "1.5" and max with "3"; a range value without '~' would
                // have no index 1.
                Txt_MinValue.Text = dataGridView1.CurrentRow.Cells["检测参考值"].Value.ToString().Split('~')[0];
                Txt_MaxValue.Text = dataGridView1.CurrentRow.Cells["检测参考值"].Value.ToString().Split('~')[1];
            }
            Txt_InsDevice.Text = dataGridView1.CurrentRow.Cells["检测设备"].Value.ToString();
            Btn_Details.Text = "修改";
        }

        /// <summary>
        /// Removes the item picked in the grid, then renumbers, rebinds and clears the entry panel.
        /// For example, deleting item 2 of items 1, 2 and 3 leaves items numbered 1 and 2.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string sn = dataGridView1.CurrentRow.Cells["顺序"].Value.ToString();
            for (int i = 0; i < QcDetailDataTable.Rows.Count; i++)
            {
                if (QcDetailDataTable.Rows[i]["顺序"].ToString() == sn)
                {
                    QcDetailDataTable.Rows.Remove(QcDetailDataTable.Rows[i]);
                }
            }
            Renumber();
            bind();
            Init();
        }

        /// <summary>
        /// Shared by the min and max boxes. Only digits (48 to 57), backspace (8) and '.' (46) get
        /// through, so a minus sign cannot be typed.
        /// </summary>
        private void Txt_MinValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != (char)46)
                e.Handled = true;
            //小数点的处理。  
            if (e.KeyChar == '.')
            {
                // Example: in "1.5", a further '.' gives "1.5.", which does not parse while "1.5"
                // does, so the key is blocked.
                if (((TextBox)sender).Text.Length <= 0)
                    e.Handled = true; //小数点不能在第一位  

                else
                {
                    float f;
                    float f1;
                    bool b1 = false;
                    bool b2 = false;
                    b1 = float.TryParse(((TextBox)sender).Text, out f);
                    b2 = float.TryParse(((TextBox)sender).Text + e.KeyChar.ToString(), out f1);
                    if (!b2) //b2==false说明不是float类型  
                    {
                        if (b1)
                            e.Handled = true; //如果加入当前输入之后文本就不是float类型且加入之前是float类型就不让输入-这样就可以保证只能有一个小数点  
                        else
                            e.Handled = false; // 如果加入当前输入之后不是float类型但之前也不是float类型说明还没有输入小数点-此时不处理  
                    }
                }
            }
        }

        /// <summary>
        /// A left or right click on a data row selects only that row and makes it current, so the
        /// menu handlers act on the row that was clicked; a right click also opens the menu at the
        /// cursor.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[e.RowIndex].Cells[0];
                }
                if (e.Button == MouseButtons.Right)
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Records which row a drag would start from and builds the drag box around the press
        /// point; hits outside cells return at once.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = dataGridView1.HitTest(e.X, e.Y);
            if (info.Type != DataGridViewHitTestType.Cell)
                return;
            indexOfItemUnderMouseToDrag = info.RowIndex;
            if (indexOfItemUnderMouseToDrag > -1)
            {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                 
                Size dragSize = SystemInformation.DragSize;
                // Create a rectangle using the DragSize, with the mouse position being 
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                               e.Y - (dragSize.Height / 2)),
                          dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over a row in the grid.
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Releasing the button cancels any pending drag, so a plain click does not start one.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Starts dragging the recorded row once the left button moves out of the drag box.
        /// DoDragDrop blocks until the drop ends or is cancelled, and the call after it removes the
        /// drop marker.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {                   
                    if (indexOfItemUnderMouseToDrag < 0)
                        return;
                    DataGridViewRow row = dataGridView1.Rows[indexOfItemUnderMouseToDrag];
                    var dropEffect = dataGridView1.DoDragDrop(row, DragDropEffects.All);
                    OnRowDragOver(-1);
                }
            }
        }

        /// <summary>
        /// Moves the drop marker to rowIndex, where -1 means no marker. Invalidating the old and
        /// new rows makes RowPostPaint redraw both of them, and a repeated index does nothing.
        /// </summary>
        private void OnRowDragOver(int rowIndex)
        {
            if (indexOfItemUnderMouseOver == rowIndex)
                return;
            int oldRowIndex = indexOfItemUnderMouseOver;
            indexOfItemUnderMouseOver = rowIndex;

            if (oldRowIndex > -1)
                dataGridView1.InvalidateRow(oldRowIndex);
            if (rowIndex > -1)
                dataGridView1.InvalidateRow(rowIndex);
        }

        /// <summary>
        /// Converts the screen point to grid coordinates and allows a move only over a cell of a
        /// row other than the one being dragged; anywhere else it refuses and hides the marker.
        /// </summary>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo info = dataGridView1.HitTest(clientPoint.X, clientPoint.Y);

            if (info.Type != DataGridViewHitTestType.Cell || info.RowIndex == indexOfItemUnderMouseToDrag)
            {
                e.Effect = DragDropEffects.None;
                this.OnRowDragOver(-1);
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                this.OnRowDragOver(info.RowIndex);
            }
        }

        /// <summary>
        /// Moves the dragged row so that it sits just above the row it was dropped on. Example:
        /// dragging row 1 onto row 4 removes row 1, lowers the target to 3 and inserts there, which
        /// is directly above the old row 4.
        /// </summary>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo info = dataGridView1.HitTest(clientPoint.X, clientPoint.Y);
            // Dropping on the row just below the dragged row would put it back where it was (drag
            // 2 onto 3: remove 2, target becomes 2), so it returns early.
            if (info.Type != DataGridViewHitTestType.Cell || info.RowIndex == indexOfItemUnderMouseToDrag + 1)
                return;
            indexOfItemUnderMouseToDrop = info.RowIndex;
            // The values are copied into a new row before the original is removed from the table.
            DataRow row = QcDetailDataTable.NewRow();
            row.ItemArray = QcDetailDataTable.Rows[indexOfItemUnderMouseToDrag].ItemArray;
            QcDetailDataTable.Rows.RemoveAt(indexOfItemUnderMouseToDrag);
            if (indexOfItemUnderMouseToDrag < indexOfItemUnderMouseToDrop)
                indexOfItemUnderMouseToDrop--;
            QcDetailDataTable.Rows.InsertAt(row, indexOfItemUnderMouseToDrop);
            // Renumbering and rebinding make 顺序 follow the new order straight away.
            Renumber();
            bind();

        }

        /// <summary>
        /// 顺序 is renumbered 1..n after every move or delete, so the saved SNO values follow the
        /// on-screen order and a new item's number is never taken.
        /// </summary>
        private void Renumber()
        {
            for (int i = 0; i < QcDetailDataTable.Rows.Count; i++)
            {
                QcDetailDataTable.Rows[i]["顺序"] = i + 1;
            }
        }

        /// <summary>
        /// Draws a 2-pixel red line along the top of the current drop-target row, marking where the
        /// dragged row will be inserted.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == indexOfItemUnderMouseOver)
                e.Graphics.FillRectangle(Brushes.Red, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, 2);
        }
    }
}
