/*
 * Adds or edits one row of the OriginalCell table through a PublicModelTables accessor. The caller
 * sets the public ID before showing the form, because Load reads it. With an ID, Load retitles the
 * form, relabels the button and fills every control from the stored row. With no ID, the controls
 * start blank. Save checks seven text boxes, builds a column-to-text map from all twelve inputs,
 * then updates by ID or inserts, and closes the form only when the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO.Forms.BaseInfo
{
    public partial class CellDataEntry_Set_frm : _public_Form
    {
        /// <summary>
        /// Empty means add mode. Any other value puts Load and Save into edit mode and is appended
        /// as is to the " and ID=" condition text.
        /// </summary>
        public String ID = String.Empty;
        /// <summary>
        /// Load and Save share this one accessor, so they read and write the same table.
        /// </summary>
        private PublicModelTables m_OriginalCell = new PublicModelTables("OriginalCell");

        public CellDataEntry_Set_frm()
        {
            InitializeComponent();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Checks follow the on-screen order and stop at the first empty box, so each click
            // shows one message. IsNullOrEmpty does not trim, so a box holding only spaces passes.
            // Voltage, resistance, capacity and thickness are not parsed here and are stored as
            // typed.
            if (String.IsNullOrEmpty(T_CellCode.Text))
            {
                GenericHelp.msgbox("电芯条码不能为空");
                return;
            }
            if (String.IsNullOrEmpty(T_BatchCode.Text))
            {
                GenericHelp.msgbox("生产批次不能为空");
                return;
            }
            if (String.IsNullOrEmpty(T_Supplier.Text))
            {
                GenericHelp.msgbox("供应商不能为空");
                return;
            }
            if (String.IsNullOrEmpty(T_Voltage.Text))
            {
                GenericHelp.msgbox("电压不能为空");
                return;
            }
            if (String.IsNullOrEmpty(T_Resistance.Text))
            {
                GenericHelp.msgbox("内阻不能为空");
                return;
            }
            if (String.IsNullOrEmpty(TB_Capacity.Text))
            {
                GenericHelp.msgbox("容量不能为空");
                return;
            }
            if (String.IsNullOrEmpty(TB_Thickness.Text))
            {
                GenericHelp.msgbox("厚度不能为空");
                return;
            }

            // Keys are the column names and every value is a string. Dictionary.Add throws on a
            // repeated key, so each column may appear only once.
            Dictionary<String, String> DIC_Insert_001 = new Dictionary<String, String>();
            DIC_Insert_001.Add("CellCode", T_CellCode.Text);
            DIC_Insert_001.Add("BatchCode", T_BatchCode.Text);
            // The "yyyy-MM-dd" format drops the time of day, so 09:15 and 17:40 on the same day
            // store the same text.
            DIC_Insert_001.Add("WarehousingDateTime", DT_WarehousingDateTime.Value.ToString("yyyy-MM-dd"));
            DIC_Insert_001.Add("Supplier", T_Supplier.Text);
            DIC_Insert_001.Add("Voltage", T_Voltage.Text);
            DIC_Insert_001.Add("Resistance", T_Resistance.Text);

            DIC_Insert_001.Add("InitialTime", DT_InitialTime.Value.ToString("yyyy-MM-dd"));
            DIC_Insert_001.Add("OCVTestTime", DTP_OCVTestTime.Value.ToString("yyyy-MM-dd"));
            DIC_Insert_001.Add("CapacityTestTime", DTP_CapacityTestTime.Value.ToString("yyyy-MM-dd"));
            DIC_Insert_001.Add("ThicknessTestTime", DTP_ThicknessTestTime.Value.ToString("yyyy-MM-dd"));

            DIC_Insert_001.Add("Capacity", TB_Capacity.Text);
            DIC_Insert_001.Add("Thickness", TB_Thickness.Text);
            // Only ID decides between update and insert. When either call fails, nothing is shown
            // and the form stays open with the user's input.
            if (!String.IsNullOrEmpty(ID))
            {
                if (m_OriginalCell.update_db(DIC_Insert_001, " and ID=" + ID))
                {
                    GenericHelp.msgbox("修改成功");
                    this.Close();
                }
                else
                {

                }
            }
            else
            {
                if (m_OriginalCell.insert_db(DIC_Insert_001) > 0)
                {
                    GenericHelp.msgbox("新增成功");
                    this.Close();
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// In add mode nothing runs here, so the four date pickers keep the current date and time
        /// they start with.
        /// </summary>
        private void CellDataEntry_Set_frm_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(ID))
            {
                this.Text = "原始电芯修改";
                Btn_Save.Text = "修改";
                // A null result means no row matched the ID.
                var DIC_User = m_OriginalCell.get_item(" and ID=" + ID, 0);
                if (DIC_User != null)
                {
                    this.T_CellCode.Text = DIC_User["CellCode"];
                    this.T_BatchCode.Text = DIC_User["BatchCode"];
                    this.T_Supplier.Text = DIC_User["Supplier"];
                    this.T_Voltage.Text = DIC_User["Voltage"];
                    this.T_Resistance.Text = DIC_User["Resistance"];
                    // Stored date text is turned back into a DateTime through TypeUpdate.ToDate
                    // before it is given to the picker.
                    this.DT_WarehousingDateTime.Value = TypeUpdate.ToDate(DIC_User["WarehousingDateTime"]);
                    this.TB_Capacity.Text = DIC_User["Capacity"];
                    this.TB_Thickness.Text = DIC_User["Thickness"];
                    this.DT_InitialTime.Value = TypeUpdate.ToDate(DIC_User["InitialTime"]);
                    this.DTP_OCVTestTime.Value = TypeUpdate.ToDate(DIC_User["OCVTestTime"]);
                    this.DTP_CapacityTestTime.Value = TypeUpdate.ToDate(DIC_User["CapacityTestTime"]);
                    this.DTP_ThicknessTestTime.Value = TypeUpdate.ToDate(DIC_User["ThicknessTestTime"]);
                }
                else
                {
                    // Closing from inside Load ends the form before the user sees stale, empty
                    // fields.
                    GenericHelp.msgbox("电芯已被删除");
                    this.Close();
                }
            }
        }
    }
}
