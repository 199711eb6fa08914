/*
 * Creates or edits one cell OCV test record. On load, production orders are bound to the order
 * dropdown. Choosing an order fills the product, model, batch and process boxes and keeps the
 * order's row in production. When the model name changes, the grade list for that model and
 * product is loaded into the grade dropdown, which drives the result box. Saving validates the
 * input, builds a column-to-value map, then inserts or updates depending on edit, raises the grid
 * refresh and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Ocv_Info_Details_frm : _public_Form
    {
        public Ocv_Info_Details_frm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Table accessors for the OCV records, production orders and cell grades; every query and
        /// write in this form goes through one of them.
        /// </summary>
        private PublicModelTables m_OCV_INFO = new PublicModelTables("OCVINFO");
        private PublicModelTables m_Production = new PublicModelTables("Production_Info");
        private PublicModelTables m_Cell_Grade_Info = new PublicModelTables("Cell_Grade_Info");
        private System.Data.DataTable productin_Info = new System.Data.DataTable();

        /// <summary>
        /// Rows of productin_Info whose order code matches the selected order. Submit reads
        /// modelcode and ProductCode from the first row, so saving is refused while this is null or
        /// empty.
        /// </summary>
        private System.Data.DataRow[] production = null;
        /// <summary>
        /// Zero means a new record; a positive value is the ID of the record to load and then
        /// update.
        /// </summary>
        public int edit = 0;


        /// <summary>
        /// Grades for the current model and product plus one appended blank row; Submit looks up
        /// the chosen grade here to get its limits.
        /// </summary>
        private System.Data.DataTable gradeList = new System.Data.DataTable();

        private void Ocv_Info_Details_frm_Load(object sender, EventArgs e)
        {
            productin_Info = m_Production.get_list("", "", 0);
            // Display and value members are set before DataSource so the binding shows and selects
            // by order code.
            CB_Production.DisplayMember = "Production_Code";
            CB_Production.ValueMember = "Production_Code";
            CB_Production.DataSource = productin_Info;

            if (edit > 0)
            {
                System.Data.DataTable res = m_OCV_INFO.get_list(" and id=" + edit.ToString(), "", 0);
                // The order is selected first so the order and model handlers reload the grade
                // list before the stored grade is put into CB_Gear. For example, edit = 7 reads
                // the row with id 7, and Submit later updates the row where ID=7.
                CB_Production.SelectedValue = res.Rows[0]["Production_Code"].ToString();
                TB_CellCode.Text = res.Rows[0]["BarCode"].ToString();
                TB_BatchCode.Text = res.Rows[0]["BatchCode"].ToString();
                TB_Voltage.Text = res.Rows[0]["Voltage"].ToString();
                TB_Internal.Text = res.Rows[0]["Internal"].ToString();
                TB_KValue.Text = res.Rows[0]["KValue"].ToString();
                TB_Thickness.Text = res.Rows[0]["Thickness"].ToString();
                TB_Capacity.Text = res.Rows[0]["Capacity"].ToString();
                CB_Gear.Text = res.Rows[0]["Gear"].ToString();
                // TB_Gear is also set directly, so the stored result shows even when that grade is
                // not in the loaded list.
                TB_Gear.Text = res.Rows[0]["Gear"].ToString();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure with a message, so Submit only
            // runs with a barcode, a result and a matched order.
            if (string.IsNullOrEmpty(TB_CellCode.Text))
            {
                GenericHelp.msgbox("电芯条码不能为空");
                return;
            }
            if (string.IsNullOrEmpty(TB_Gear.Text))
            {
                GenericHelp.msgbox("测试结果不能为空");
                return;
            }
            if (string.IsNullOrEmpty(TB_Gear.Text.Trim()))
            {
                GenericHelp.msgbox("测试结果不能为空");
                return;
            }
            if (production == null || production.Length == 0)
            {
                GenericHelp.msgbox("请选择工单");
                return;
            }
            Submit();
        }

        private void Submit()
        {
            // Keys are the record's column names. Values are the trimmed box text, the order's
            // model and product codes, fixed type and process values, the current time and the
            // logged-in user.
            Dictionary<string, string> queryPairs = new Dictionary<string, string>
                {
                    { "Production_Code", CB_Production.Text.Trim() },
                { "BarCode", TB_CellCode.Text.Trim() },
                { "Internal", TB_Internal.Text.Trim() },
                { "Voltage", TB_Voltage.Text.Trim() },
                { "Thickness", TB_Thickness.Text.Trim() },
                { "KValue", TB_KValue.Text.Trim() },
                { "Capacity", TB_Capacity.Text.Trim() },
                { "ModelName", TB_ModelName.Text.Trim() },
                { "ModelCode", production[0]["modelcode"].ToString() },
                { "Types", "A1" },
                { "ProcessName", "电芯分选" },
                { "BatchCode", TB_BatchCode.Text.Trim() },
                { "ProductCode", production[0]["ProductCode"].ToString() },
                { "ProductName", TB_ProductName.Text.Trim() },
                { "CreationTime", DateTime.Now.ToString() },
                { "UserID", GenericHelp.UserCode },
                { "UserName", GenericHelp.UserName }
                };
            // A chosen grade copies its resistance and voltage limits into the record. With no
            // grade, the limits are stored as "0" and Gear as "NG".
            if (!string.IsNullOrEmpty(CB_Gear.Text.ToString()))
            {

                // The first row whose grade equals the chosen text supplies the four limits.
                DataRow[] GradeResult = gradeList.Select(" grade=" + CB_Gear.Text.ToString());
                queryPairs.Add("InternalMin", GradeResult[0]["resistance_min"].ToString());
                queryPairs.Add("InternalMax", GradeResult[0]["resistance_max"].ToString());
                queryPairs.Add("VoltageMin", GradeResult[0]["voltage_min"].ToString());
                queryPairs.Add("VoltageMax", GradeResult[0]["voltage_max"].ToString());
                queryPairs.Add("Gear", TB_Gear.Text.Trim());
            }
            else
            {
                queryPairs.Add("InternalMin", "0");
                queryPairs.Add("InternalMax", "0");
                queryPairs.Add("VoltageMin", "0");
                queryPairs.Add("VoltageMax", "0");
                queryPairs.Add("Gear", "NG");
            }

            // A positive insert_db result is passed to the refresh with mode 1, while an update
            // passes edit with mode 2. If the write fails, the form stays open.
            if (edit == 0)
            {

                int res = m_OCV_INFO.insert_db(queryPairs);
                if (res > 0)
                {
                    GenericHelp.msgbox("新增成功");
                    DelegateHelper.Instance.OnOcvTestDataGridViewRefresh(queryPairs, res, 1);

                    this.Close();
                }
                else
                {

                }
            }
            else
            {
                if (m_OCV_INFO.update_db(queryPairs, "  and ID=" + edit.ToString()))
                {
                    GenericHelp.msgbox("修改成功");
                    DelegateHelper.Instance.OnOcvTestDataGridViewRefresh(queryPairs, edit, 2);
                    // edit is cleared before closing, so any later Submit on this instance would
                    // insert.
                    edit = 0;
                    this.Close();
                }
                else
                {

                }
            }
        }

        private void CB_Production_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the event while the order list is empty or nothing is selected.
            if (productin_Info.Rows.Count > 0 && CB_Production.SelectedIndex != -1)
            {
                // If no order matches, the order boxes keep their previous text.
                production = productin_Info.Select("Production_Code='" + CB_Production.Text.ToString() + "'");
                if (production.Length > 0)
                {
                    TB_WorkmanshipName.Text = production[0]["WorkmanshipName"].ToString();
                    TB_ProductName.Text = production[0]["ProductName"].ToString();
                    TB_ModelName.Text = production[0]["modelname"].ToString();
                    TB_BatchCode.Text = production[0]["BatchCode"].ToString();
                }
            }

        }

        private void TB_ModelName_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TB_ModelName.Text))
            {
                // Single quotes in the codes are doubled before the codes go into the filter, and
                // only grades of type HD_Sorting are loaded.
                gradeList = m_Cell_Grade_Info.get_list(" and modelcode='" + production[0]["modelcode"].ToString().Replace("'", "''") + "' and ProductCode='" + production[0]["ProductCode"].ToString().Replace("'", "''") + "' and type='HD_Sorting'", "", 0);
                // The appended blank row gives the dropdown an empty choice. CB_Gear_TextChanged
                // maps that choice to NG, and Submit stores it with zero limits.
                gradeList.Rows.Add(gradeList.NewRow());
                CB_Gear.DataSource = gradeList;
                CB_Gear.DisplayMember = "grade";
                CB_Gear.ValueMember = "grade";
                TB_Gear.Text = CB_Gear.Text;
            }
        }

        /// <summary>
        /// Wired to both TextChanged and SelectedIndexChanged, so the result box follows every
        /// grade change: a chosen grade's text is copied, and the blank choice gives NG.
        /// </summary>
        private void CB_Gear_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CB_Gear.Text))
            {
                TB_Gear.Text = CB_Gear.Text.ToString();
            }
            else
                TB_Gear.Text = "NG";
        }
    }
}
