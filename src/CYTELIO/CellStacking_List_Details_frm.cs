/*
 * Edits a module's cell-stacking record: a header row in CellStackingInfo and its cell barcodes in
 * CellStackingDetailed, linked by module barcode and creation time. The caller sets edit before
 * the form loads: 0 adds, a positive value edits that header ID, and a negative value shows ID
 * Math.Abs(edit) read-only. Load fills the work-order combo and, when editing, the header fields
 * and a grid of cell barcodes. The add-cell button and the context menu change CellDetailDataTable
 * in memory only. Saving writes the header and details together and raises the stacking refresh
 * through DelegateHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CYTELIO
{
    public partial class CellStacking_List_Details_frm : _public_Form
    {

        /// <summary>
        /// Table gateways for work orders, headers and details; every call here passes condition
        /// text that starts with " and ".
        /// </summary>
        PublicModelTables m_Production = new PublicModelTables("Production_Info");
        PublicModelTables m_CellStackingInfo = new PublicModelTables("CellStackingInfo");
        PublicModelTables m_CellStackingDetailed = new PublicModelTables("CellStackingDetailed");
        /// <summary>
        /// Work-order rows bound to CB_Production and searched by
        /// CB_Production_SelectedIndexChanged.
        /// </summary>
        DataTable productin_Info = new DataTable();
        /// <summary>
        /// Matches for the chosen work-order code, set by CB_Production_SelectedIndexChanged.
        /// Submit reads its first row, so it stays null until that handler has run with an item
        /// selected.
        /// </summary>
        DataRow[] production = null;
        /// <summary>
        /// In-memory cell list shown in the grid: the order column 顺序, numbered from 1, and the
        /// barcode column. Submit saves its rows.
        /// </summary>
        DataTable CellDetailDataTable = new DataTable();
        /// <summary>
        /// Detail rows as loaded for an edit, kept so Submit can write them back if replacing them
        /// fails.
        /// </summary>
        DataTable DetailedTable = new DataTable();
        /// <summary>
        /// Header record loaded in edit or view mode; its CreationTime ties the header to its
        /// detail rows.
        /// </summary>
        Dictionary<string, string> CellStacking = new Dictionary<string, string>();
        /// <summary>
        /// Set by the opener before Load: 0 adds, a positive value edits that ID, a negative value
        /// views it read-only.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// 0 makes the next Btn_SubmintCell click append a row; 1 makes it replace the barcode of
        /// row Sn.
        /// </summary>
        private int cellSet = 0;
        /// <summary>
        /// Order value of the row picked by the modify menu item.
        /// </summary>
        string Sn = string.Empty;
        public CellStacking_List_Details_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void CellStacking_List_Details_frm_Load(object sender, EventArgs e)
        {
            productin_Info = m_Production.get_list("", "", 0);
            CB_Production.DisplayMember = "Production_Code";
            CB_Production.ValueMember = "Production_Code";
            CB_Production.DataSource = productin_Info;

            // In add mode the grid is bound to this table only when the first cell is added.
            CellDetailDataTable.Columns.Add(new DataColumn("顺序", typeof(string)));
            CellDetailDataTable.Columns.Add(new DataColumn("电芯条码", typeof(string)));
            if (edit == 0) this.Text = "新增模组拘紧信息";
            else
            {
                TB_ModuleBarCode.Enabled = false;
                this.Text = "修改模组拘紧信息";
                CellStacking = m_CellStackingInfo.get_item(" and ID=" + Math.Abs(edit), 0);
                TB_ModuleBarCode.Text = CellStacking["ModuleBarCode"];
                CB_Production.SelectedValue = CellStacking["Production_Code"];
                // A stored code missing from the work-order list selects nothing and leaves the
                // text empty. The stored batch, product and model names are then shown and the
                // code is typed into the combo, so Submit skips ModelCode and ProductCode.
                if (string.IsNullOrEmpty(CB_Production.Text))
                {
                    TB_BatchCode.Text = CellStacking["BatchCode"];
                    TB_ProductName.Text = CellStacking["ProductName"];
                    TB_ModelName.Text = CellStacking["ModelName"];
                    TB_WorkmanshipName.Text = "";
                    CB_Production.Text = CellStacking["Production_Code"];
                }
                TB_Pressure.Text = CellStacking["Pressure"];
                TB_Length.Text = CellStacking["Length"];
                //修改电芯详情
                TimeSpan ts = TimeSpan.FromSeconds(1);
                // Detail rows carry the header's CreationTime and are fetched in an open window
                // one second either side. For example, 10:00:05 matches times after 10:00:04 and
                // before 10:00:06. Both bounds are formatted with the current culture.
                DateTime time = DateTime.Parse(CellStacking["CreationTime"]);
                DateTime timePlusOneSecond = time.AddSeconds(1); // 加上一秒
                time = time.Subtract(ts);
                DetailedTable = m_CellStackingDetailed.get_list(" and ModuleBarCode='" + SqlQuote(CellStacking["ModuleBarCode"]) + "' and CreationTime>'" + time.ToString() + "' and CreationTime<'" + timePlusOneSecond.ToString() + "'", "", 0);
                DataRow newRow = CellDetailDataTable.NewRow();
                // Numbers the loaded rows 1, 2, 3 and so on, in the order get_list returns them.
                for (int i = 0; i < DetailedTable.Rows.Count; i++)
                {
                    newRow = CellDetailDataTable.NewRow();
                    newRow["顺序"] = (i + 1).ToString();
                    newRow["电芯条码"] = DetailedTable.Rows[i]["BarCode"];
                    CellDetailDataTable.Rows.Add(newRow);
                }
                dataGridView1.DataSource = CellDetailDataTable;
                // With no placeholder row, Rows.Count equals the table's row count, which
                // Btn_SubmintCell_Click uses to number the next cell.
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.Columns["顺序"].Width = 100;
                dataGridView1.Columns["电芯条码"].Width = 417;
                // The add, save, work-order and context-menu controls are disabled, so nothing can
                // be saved or changed.
                if (edit < 0)
                {
                    this.Text = "模组拘紧详情";
                    Btn_SubmintCell.Enabled = false;
                    button1.Enabled = false;
                    CB_Production.Enabled = false;
                    contextMenuStrip1.Enabled = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Pressure and length are only checked for being empty, not for being numbers. The
            // grid must show at least one row.
            if (string.IsNullOrEmpty(TB_ModuleBarCode.Text))
            {
                GenericHelp.msgbox("模组条码不能为空");
                return;
            }
            if (string.IsNullOrEmpty(TB_Pressure.Text))
            {
                GenericHelp.msgbox("压力不能为空");
                return;
            }
            if (string.IsNullOrEmpty(TB_Length.Text))
            {
                GenericHelp.msgbox("长度不能为空");
                return;
            }
            if (dataGridView1.Rows.Count == 0)
            {
                GenericHelp.msgbox("请添加电芯条码");
                return;
            }
            Submit();
        }

        private void Submit()
        {
            // One timestamp is shared by a new header and all its detail rows. It links them for
            // the one-second lookup and for the rollback delete below.
            DateTime creationTime = DateTime.Now;
            string errText = string.Empty;
            // CreationTime is added only for a new record, so an edit keeps the stored time that
            // its details are found by.
            Dictionary<string, string> ColData_DeviceList = new Dictionary<string, string>()
                        {
                            { "ModuleBarCode", TB_ModuleBarCode.Text.Trim() },
                            { "ModelName", TB_ModelName.Text.Trim() },
                            { "Types", "" },
                            { "BarCodeCount", CellDetailDataTable.Rows.Count.ToString() },
                            { "ProcessName", "电芯拘紧" },
                            { "Pressure", TB_Pressure.Text.Trim() },
                            { "Length", TB_Length.Text.Trim() },
                            { "BatchCode", TB_BatchCode.Text.Trim() },
                            { "ProductName", TB_ProductName.Text.Trim() },
                            { "UserID",GenericHelp.UserCode },
                            { "UserName",GenericHelp.UserName }
                        };
            if (!string.IsNullOrEmpty(CB_Production.Text))
            {
                // production holds the Production_Info rows that
                // CB_Production_SelectedIndexChanged matched for the selected code; only the first
                // row is used. A code written by hand at load (no longer in the list) selects
                // nothing, so the stored model and product codes stay.
                if (CB_Production.SelectedIndex != -1)
                {
                    ColData_DeviceList.Add("ModelCode", production[0]["modelcode"].ToString());
                    ColData_DeviceList.Add("ProductCode", production[0]["ProductCode"].ToString());
                }
                ColData_DeviceList.Add("Production_Code", CB_Production.Text.Trim());
            }
            Dictionary<string, string> ColData_Details = new Dictionary<string, string>();
            List<Dictionary<string, string>> Details = new List<Dictionary<string, string>>();
            foreach (DataRow item in CellDetailDataTable.Rows)
            {
                ColData_Details = new Dictionary<string, string>()
                {
                    { "ModuleBarCode", TB_ModuleBarCode.Text.Trim() },
                    { "BarCode", TypeUpdate.ToStringTrim(item["电芯条码"]) }
                };
                // Editing keeps the details on the header's stored CreationTime string, so the
                // next load still finds them.
                if (edit > 0) ColData_Details.Add("CreationTime", CellStacking["CreationTime"]);
                else ColData_Details.Add("CreationTime", creationTime.ToString());
                Details.Add(ColData_Details);
            }
            if (edit == 0)
            {
                ColData_DeviceList.Add("CreationTime", creationTime.ToString());

                // Details are inserted before the header. If they fail, nothing else is written
                // and the form stays open with the error.
                if (m_CellStackingDetailed.insert_db(Details, out errText) == 0)
                {
                    GenericHelp.msgbox("新增失败：" + errText);
                    return;
                }
                int id = m_CellStackingInfo.insert_db(ColData_DeviceList);
                if (id > 0)
                {
                    GenericHelp.msgbox("新增成功");
                    //消息传递刷新界面
                    DelegateHelper.Instance.OnStackingDataGridViewRefresh(ColData_DeviceList, id, 1);
                    this.Close();
                }
                else
                {
                    // The header was not saved: the cells written above are taken back.
                    m_CellStackingDetailed.ExecuteSqlTran(new Dictionary<string, Dictionary<string, string>> { { "DELETE CellStackingDetailed WHERE ModuleBarCode=@ModuleBarCode AND CreationTime=@CreationTime", new Dictionary<string, string> { { "@ModuleBarCode", TB_ModuleBarCode.Text.Trim() }, { "@CreationTime", creationTime.ToString() } } } });
                    GenericHelp.msgbox("新增失败");
                }
            }
            else
            {
                // The header is updated first. The details are then replaced: those in the same
                // one-second window used at load are deleted, and the current grid rows are
                // inserted.
                if (m_CellStackingInfo.update_db(ColData_DeviceList, "  and ID=" + edit.ToString()))
                {
                    TimeSpan ts = TimeSpan.FromSeconds(1);
                    DateTime time = DateTime.Parse(CellStacking["CreationTime"]);
                    DateTime timePlusOneSecond = time.AddSeconds(1); // 加上一秒
                    time = time.Subtract(ts);
                    //修改则删除原数据再插入
                    if (m_CellStackingDetailed.delete(" and ModuleBarCode='" + SqlQuote(CellStacking["ModuleBarCode"]) + "' and CreationTime>'" + time.ToString() + "' and CreationTime<'" + timePlusOneSecond.ToString() + "'"))
                    {
                        if (m_CellStackingDetailed.insert_db(Details, out errText) > 0)
                        {
                            GenericHelp.msgbox("修改成功");
                            //消息传递刷新界面
                            DelegateHelper.Instance.OnStackingDataGridViewRefresh(ColData_DeviceList, edit, 2);
                            this.Close();
                        }
                        else
                        {
                            // The old cells are already deleted: they are written back as loaded.
                            m_CellStackingDetailed.insert_db(DetailedTable.AsEnumerable().Select(r => new Dictionary<string, string> { { "ModuleBarCode", CellStacking["ModuleBarCode"] }, { "BarCode", r["BarCode"].ToString() }, { "CreationTime", CellStacking["CreationTime"] } }).ToList(), out _);
                            GenericHelp.msgbox("修改失败：" + errText);
                        }
                    }
                }
                else
                {
                    GenericHelp.msgbox("修改失败");
                }
            }
        }

        /// <summary>
        /// Copies workmanship, product, model and batch from the first work-order row whose code
        /// equals the combo text, and keeps the matches in production for Submit. With no match,
        /// the boxes keep their old text.
        /// </summary>
        private void CB_Production_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (productin_Info.Rows.Count > 0 && CB_Production.SelectedIndex != -1)
            {
                production = productin_Info.Select("Production_Code='" + CB_Production.Text.ToString() + "'");
                if (production.Length != 0)
                {
                    TB_WorkmanshipName.Text = production[0]["WorkmanshipName"].ToString();
                    TB_ProductName.Text = production[0]["ProductName"].ToString();
                    TB_ModelName.Text = production[0]["modelname"].ToString();
                    TB_BatchCode.Text = production[0]["BatchCode"].ToString();
                }
            }
        }

        private void Btn_SubmintCell_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TB_CellCode.Text))
            {
                GenericHelp.msgbox("电芯条码不能为空");
                return;
            }
            // Compares the trimmed entry with the barcodes already in the table.
            var Dtmp = (from B in CellDetailDataTable.AsEnumerable() where B.Field<string>("电芯条码") == TypeUpdate.ToStringTrim(TB_CellCode.Text) select B);
            if (Dtmp.Count() > 0)
            {
                GenericHelp.msgbox("电芯条码已添加");
                return;
            }
            if (cellSet == 0)
            {
                // Appends with the next order number: with 3 rows shown, the new row gets "4". The
                // barcode is stored as typed; Submit trims it.
                DataRow newRow = CellDetailDataTable.NewRow();
                newRow["顺序"] = (dataGridView1.Rows.Count + 1).ToString();
                newRow["电芯条码"] = TB_CellCode.Text;
                CellDetailDataTable.Rows.Add(newRow);
            }
            if (cellSet == 1)
            {
                // Replaces the barcode on the row whose order equals Sn, as set by the modify menu
                // item.
                for (int i = 0; i < CellDetailDataTable.Rows.Count; i++)
                {
                    if (CellDetailDataTable.Rows[i]["顺序"].ToString() == Sn)
                    {
                        CellDetailDataTable.Rows[i]["电芯条码"] = TB_CellCode.Text;
                        break;
                    }
                }
            }
            // Rebinding also covers the first add in add mode, when the grid has no data source
            // yet.
            dataGridView1.DataSource = CellDetailDataTable;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Columns["顺序"].Width = 100;
            dataGridView1.Columns["电芯条码"].Width = 417;
            Btn_SubmintCell.Text = "添加电芯条码";
            TB_CellCode.Text = "";
            // Returns to add mode, whichever path ran.
            cellSet = 0;
        }

        private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only loads the chosen row into the entry box and switches mode; the next
            // Btn_SubmintCell click applies the change.
            if (dataGridView1.CurrentRow == null) return;
            Sn = dataGridView1.CurrentRow.Cells["顺序"].Value.ToString();
            TB_CellCode.Text = dataGridView1.CurrentRow.Cells["电芯条码"].Value.ToString();
            Btn_SubmintCell.Text = "修改电芯条码";
            cellSet = 1;
        }

        private void 删除此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // This local Sn hides the field of the same name, so a pending modification keeps its
            // target.
            string Sn = dataGridView1.CurrentRow.Cells["顺序"].Value.ToString();
            // Removes the row with the chosen order and renumbers the rest from 1 in one pass. j--
            // revisits the index the next row moved into. For example, with orders 1, 2, 3 and 2
            // deleted, the first row stays "1" and the old third row becomes "2". Contiguous
            // numbers keep the add path's count+1 unique.
            for (int j = 0; j < CellDetailDataTable.Rows.Count; j++)
            {
                if (CellDetailDataTable.Rows[j]["顺序"].ToString() == Sn)
                {
                    CellDetailDataTable.Rows.Remove(CellDetailDataTable.Rows[j]);
                    j--;
                    continue;
                }
                CellDetailDataTable.Rows[j]["顺序"] = (j + 1).ToString();
            }
            dataGridView1.DataSource = CellDetailDataTable;
            dataGridView1.AllowUserToAddRows = false;
        }
    }
}
