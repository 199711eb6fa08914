/*
 * Adds a new product record or edits an existing one. The caller sets productType, and edit_id for
 * an edit, before the form loads. Load fills the unit list and checks a type radio, which triggers
 * RB_CheckedChanged to set type, typeName and the category list. In edit mode Load then fills the
 * controls from the stored row. Btn_Insert_Click validates the inputs and builds one field map,
 * then inserts with a typed or generated code after a duplicate check, or updates the row by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Product_Info_New_Details_frm : _public_Form
    {
        //定义数据表
        readonly PublicModelTables m_ProductCatagory = new PublicModelTables("ProductCatagory");
        /// <summary>
        /// Queried by id when editing and by code for the duplicate check, and also receives the
        /// insert or update.
        /// </summary>
        readonly PublicModelTables m_Product_Info = new PublicModelTables("Product_Info");

        /// <summary>
        /// type and typeName are written only by RB_CheckedChanged and read at save; for example
        /// checking RB_CY gives "CY" and that button's text.
        /// </summary>
        string type = string.Empty;
        string typeName = string.Empty;
        string catagoryCode = string.Empty;
        /// <summary>
        /// An empty edit_id means insert mode; any value switches Load to edit mode and the save to
        /// an update of that id.
        /// </summary>
        public string edit_id = string.Empty;

        /// <summary>
        /// "YCL" locks the form to raw material; any other value checks RB_CY and disables only
        /// RB_YCL.
        /// </summary>
        public string productType=string.Empty;

        public Product_Info_New_Details_frm()
        {
            InitializeComponent();
        }

        //窗体加载事件
        private void Product_Info_New_Details_frm_Load(object sender, EventArgs e)
        {
            // Units come from the cached dictionary in Sort order and become a table, so the combo
            // can bind to its Name and Value columns.
            var unitDatatable = CacheHelper.GetDic("ProductUnit", "", "").OrderBy(t => t.Sort).ToDataTable();
            this.CB_Unit.DataSource = unitDatatable;
            this.CB_Unit.DisplayMember = "Name";
            this.CB_Unit.ValueMember = "Value";
            // No unit is preselected, so the unit check on save forces a choice. This comes after
            // the members, because setting them selects the first row again.
            this.CB_Unit.SelectedIndex = -1;
            // Setting Checked here fires RB_CheckedChanged, so type and the category list are
            // ready before any edit data is applied.
            if (productType == "YCL") {
                this.RB_YCL.Checked = true;
                this.RB_CY.Enabled = false;
                this.RB_BCP.Enabled = false;
            }
            else 
            {
                this.RB_YCL.Enabled = false;
                this.RB_CY.Checked = true;
            }
            if (!string.IsNullOrEmpty(edit_id))
            {
                this.Text = "编辑物料";
                // Single quotes are doubled so the id stays inside the SQL string literal.
                Dictionary<string, string> Info_Dic = m_Product_Info.get_item(" and id='" + edit_id.Replace("'", "''") + "'", 0);
                //产品编码
                T_ProductCode.Enabled = false;
                T_ProductCode.Text = Info_Dic["ProductCode"];
                C_IsCode.Enabled = false;
                //规格型号
                T_Specification.Text = Info_Dic["Specification"];
                //类型
                foreach (var radio in this.groupBox1.Controls)
                {
                    // Checking the matching radio fires RB_CheckedChanged again, which clears and
                    // reloads the category list for that type, so the category text must be set
                    // after this loop.
                    if (radio is RadioButton)
                    {
                        if ((radio as RadioButton).Text == Info_Dic["ProductTypeName"])
                            (radio as RadioButton).Checked = true;
                    }
                }
                //单位
                this.CB_Unit.Text = Info_Dic["Unit"];
                //产品类型
                this.CB_ProductCatagory.Text = Info_Dic["ProductCatagoryName"];
                // Kept as a fallback: the save uses it only if the combo's SelectedValue is null.
                catagoryCode = Info_Dic["ProductCatagoryID"];
                //备注
                T_Remarks.Text = Info_Dic["Remarks"];
                //产品名称
                T_ProductName.Text = Info_Dic["ProductName"];
                // Set after the radio loop because a raw material type blanks and disables these
                // fields in RB_CheckedChanged.
                T_NetWt.Text = Info_Dic["NetWt"];
                CB_NetWtUnit.Text = Info_Dic["NetWtUnit"];
                // If the stored text does not parse, the picker keeps its current value.
                if (DateTime.TryParse(Info_Dic["ValidDate"], out DateTime validDate)) DT_ValidDate.Value = validDate;
                T_PackageSpecification.Text = Info_Dic["PackageSpecification"];
                Btn_Insert.Text = "修改";

            }
        }
        //自动生成编码
        private void C_IsCode_CheckedChanged(object sender, EventArgs e)
        {
            // The code box is cleared so that a typed code is not used; the code is generated at
            // save time instead.
            if (C_IsCode.Checked)
            {
                T_ProductCode.Enabled = false;
                T_ProductCode.Text = "";
            }
            else T_ProductCode.Enabled = true;
        }
        //添加
        private void Btn_Insert_Click(object sender, EventArgs e)
        {
            // A typed code is required only when generation is off.
            if (!C_IsCode.Checked && string.IsNullOrEmpty(T_ProductCode.Text))
            {
                GenericHelp.msgbox("请输入产品编码");
                return;
            }
            if (string.IsNullOrEmpty(T_ProductName.Text))
            {
                GenericHelp.msgbox("请输入产品名称");
                return;
            }
            if (string.IsNullOrEmpty(T_Specification.Text))
            {
                GenericHelp.msgbox("请输入规格型号");
                return;
            }
            if (string.IsNullOrEmpty(CB_Unit.Text))
            {
                GenericHelp.msgbox("请选择计量单位");
                return;
            }
            if (string.IsNullOrEmpty(CB_ProductCatagory.Text))
            {
                GenericHelp.msgbox("请选择物料类型");
                return;
            }
            // With the combo bound to CatagoryCode, SelectedValue is the chosen code.
            var val = CB_ProductCatagory.SelectedValue;
            if (val != null)
            {
                catagoryCode = val.ToString();
            }

            // The same map is used for both insert and update. ProductCode is added only on
            // insert, so an edit never changes the stored code; an edit drops the creation time
            // and creator, so they keep their stored values.
            Dictionary<string, string> keyValues = new Dictionary<string, string>() {
                    { "ProductName", T_ProductName.Text },
                    { "ProductTypes", type },
                    { "ProductState","1"},
                    { "CreateTime", DateTime.Now.ToString()},
                    { "UserID",GenericHelp.UserCode},
                    { "UserName", GenericHelp.UserName },
                    { "Remarks", T_Remarks.Text.Trim()},
                    { "ProductTypeName", typeName},
                    { "ProductCatagoryID",catagoryCode },
                    { "ProductCatagoryName",this.CB_ProductCatagory.Text.ToString()},
                    { "Unit", CB_Unit.Text.ToString() },
                    { "NetWt", T_NetWt.Text.ToString() },
                    { "NetWtUnit",CB_NetWtUnit.Text.ToString() },
                    { "ValidDate", DT_ValidDate.Value.ToString("yyyy-MM-dd") },
                    { "Specification", T_Specification.Text},
                    {"PackageSpecification",T_PackageSpecification.Text }
                };
            if (string.IsNullOrEmpty(edit_id))
            {
                string productCode;
                if (C_IsCode.Checked)
                {
                    // The prefix joins type and category code, for example "CY" and "01" give
                    // "CY01".
                    productCode = XparHelper.GetNextCode(CYTELIO.Func.FreesqlDB.FreesqlDBFunc.SqlService, type + catagoryCode, 6, "yyyy");
                }
                else productCode = T_ProductCode.Text;
                // The ?? guards a null generated code before the quote doubling; any matching row
                // stops the insert.
                if (m_Product_Info.get_item(" and ProductCode='" + (productCode ?? "").Replace("'", "''") + "'", 0).Count > 0)
                {
                    GenericHelp.msgbox("物料编码已存在");
                    return;
                }
                //添加产品编码
                keyValues.Add("ProductCode", productCode);
                // On zero rows inserted the form stays open with its input.
                if (m_Product_Info.insert_db(keyValues) > 0)
                {
                    this.Close();
                }
            }
            else
            {
                keyValues.Remove("CreateTime");
                keyValues.Remove("UserID");
                keyValues.Remove("UserName");
                if (m_Product_Info.update_db(keyValues, " and id='" + edit_id.Replace("'", "''") + "'"))
                {
                    this.Close();
                }
            }
        }
        //选择物料种类
        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            // Cleared first so a category from the previous type is not kept while the list is
            // rebound.
            this.CB_ProductCatagory.Text = "";
            string where = string.Empty;
            this.CB_NetWtUnit.Enabled = true;
            this.T_NetWt.Enabled = true;
            this.T_PackageSpecification.Enabled = true;
            // The handler runs for both the unchecked and the checked radio, but it reads the
            // current state, so both calls give the same result.
            if (RB_CY.Checked)
            {
                where = " and PMType='CY'";
                type = "CY";
                typeName = RB_CY.Text;
            }
            if (RB_BCP.Checked)
            {
                where = " and PMType='BCP'";
                type = "BCP";
                typeName = RB_BCP.Text;
            }
            if (RB_YCL.Checked)
            {
                where = " and PMType='YCL'";
                type = "YCL";
                typeName = RB_YCL.Text;
                // Net weight, its unit and package specification are emptied and locked for raw
                // material, so the save stores empty values for them.
                this.CB_NetWtUnit.Enabled = false;
                this.CB_NetWtUnit.Text = "";
                this.T_NetWt.Enabled = false;
                this.T_NetWt.Text = "";
                this.T_PackageSpecification.Enabled = false;
                this.T_PackageSpecification.Text = "";
            }
            //加载物料类型
            var dtList = m_ProductCatagory.get_list(where, " order by CatagoryId", 0);
            this.CB_ProductCatagory.DataSource = dtList;
            this.CB_ProductCatagory.DisplayMember = "CatagoryName";
            this.CB_ProductCatagory.ValueMember = "CatagoryCode";
            // No category is preselected, so the empty-category check on save forces a choice.
            this.CB_ProductCatagory.SelectedIndex = -1;

        }
    }
}
