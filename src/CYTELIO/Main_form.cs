/*
 * An MDI main window whose menu handlers ask for keys through input boxes, check that the matching
 * database row exists, and then open the right screen. Ask collects each value and Find looks it
 * up through FreeSql, showing a message when the row is missing. Screens open either as non-modal
 * MDI children through Open or as modal dialogs. The OCV and stacking detail dialogs go through
 * ShowDetail, which hooks a shared DelegateHelper delegate only while the dialog is open so that a
 * save can update this window's title. The approval menu builds its bill screen with BillForm,
 * which resolves a form type by reflection from the workflow binding.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYTELIO.Common;
using CYTELIO.Forms.BaseInfo;
using CYTELIO.Forms.Workflow;
using CYTELIO.Func.FreesqlDB;
using Microsoft.VisualBasic;
using Models.Model;

namespace CYTELIO
{
    /// <summary>
    /// 主窗体：菜单打开各功能界面
    /// </summary>
    public partial class Main_form : Form
    {
        public Main_form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 询问界面需要的值，取消或不填时为空
        /// </summary>
        public static string Ask(string prompt, string defaultValue = "")
        {
            // InputBox returns an empty string when the user cancels, and Trim turns blank input
            // into empty as well, so callers cannot tell cancel from no input and treat "" as
            // either "new" or "abort"; for example "  QC01 " comes back as "QC01".
            return Interaction.InputBox(prompt, "MES系统", defaultValue).Trim();
        }

        /// <summary>
        /// 列表界面只打开存在的记录：找不到时提示“…不存在”，返回 null
        /// </summary>
        private static T Find<T>(Expression<Func<T, bool>> where, string what) where T : class
        {
            // ToOne gives the first matching row or null, so a duplicate key still yields a single
            // row.
            T row = FreesqlDBFunc.SqlService.Select<T>().Where(where).ToOne();
            if (row == null)
            {
                // The caller builds the label with the key in it, so "质检标准编码" plus "QC01" shows
                // "质检标准编码QC01不存在".
                GenericHelp.msgbox(what + "不存在");
            }
            return row;
        }

        private void Open(Form form)
        {
            // Setting MdiParent requires this form to be an MDI container, and Show is non-modal,
            // so the menu handler returns while the child stays open inside the main window.
            form.MdiParent = this;
            form.Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 规则编码设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Base_Code_frm());
        }

        private void 编码器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Compose_Info_frm());
        }

        private void 质检标准ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string code = Ask("质检标准编码（不填为新增）");
            // An empty code skips the lookup and opens in Insert mode; a non-empty code must match
            // an existing ISCode or nothing opens.
            if (code != "" && Find<QualityInspectionStandardInfo>(a => a.ISCode == code, "质检标准编码" + code) == null)
            {
                return;
            }
            Open(new QCRule_Details_frm { Type = code == "" ? "Insert" : "Edit", ISCode = code });
        }

        private void 物料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string id = Ask("物料ID（不填为新增）");
            // Input that is not a number leaves productId at 0, so "abc" is looked up as id 0,
            // while edit_id still receives the raw string.
            int.TryParse(id, out int productId);
            if (id != "" && Find<global::Model.Product_Info>(a => a.id == productId, "物料ID" + id) == null)
            {
                return;
            }
            // The type prompt comes only after the existence check, and the modal dialog blocks
            // until it closes.
            new Product_Info_New_Details_frm { edit_id = id, productType = Ask("物料类型（YCL为原材料）") }.ShowDialog(this);
        }

        private void OpenProductSet(string type)
        {
            string id = Ask("物料ID");
            // The product ID is required, but it is not checked against the database, and the code
            // asked for next may be empty.
            if (id == "")
            {
                return;
            }
            Open(new product_Info_list_frm { Type = type, Product_Info_id = id, ProductCode = Ask("物料编码") });
        }

        private void SOP看板设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductSet("SOP看板设定");
        }

        private void 工艺信息设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductSet("工艺信息设定");
        }

        private void 多语言文本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is no existence check here: the raw ID, empty on cancel, goes straight to the
            // dialog.
            new GlobalLanguageText_edit_frm { ID = Ask("多语言文本ID（不填为新增）") }.ShowDialog(this);
        }

        private void 原始电芯ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CellDataEntry_Set_frm { ID = Ask("原始电芯ID（不填为新增）") }.ShowDialog(this);
        }

        private void OpenGrade(_public_Form form)
        {
            // All four values are asked before the form type is tested, and any of them may be
            // empty; a form that is neither list type opens without them.
            string productCode = Ask("产品编码");
            string productName = Ask("产品名称");
            string modelCode = Ask("电池型号编码");
            string modelName = Ask("电池型号名称");
            if (form is Cell_Grade_Info_list_frm grade)
            {
                grade.ProductCode = productCode;
                grade.ProductName = productName;
                grade.ModelCode = modelCode;
                grade.ModelName = modelName;
            }
            else if (form is Cell_Grade_Info_list_ocv_frm ocv)
            {
                ocv.ProductCode = productCode;
                ocv.ProductName = productName;
                ocv.ModelCode = modelCode;
                ocv.ModelName = modelName;
            }
            Open(form);
        }

        private void 电池规格型号管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGrade(new Cell_Grade_Info_list_frm());
        }

        private void OCV分档ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGrade(new Cell_Grade_Info_list_ocv_frm());
        }

        private static int AskEdit(string prompt)
        {
            // Empty or non-numeric input gives 0, which callers read as "new"; negative input such
            // as "-12" parses to -12.
            int.TryParse(Ask(prompt), out int edit);
            return edit;
        }

        /// <summary>
        /// 详情窗体保存后通过 DelegateHelper 回传记录ID，显示在主窗体标题上，以便再次修改
        /// </summary>
        private void ShowDetail(Form form, string name, ref Action<Dictionary<string, string>, int, int> refresh)
        {
            // The dictionary argument is ignored; for id 15 and type 1 the title becomes "MES系统 -
            // OCV记录 15 已新增", and any type other than 1 reads 已修改.
            Action<Dictionary<string, string>, int, int> show = (item, id, type) => Text = "MES系统 - " + name + " " + id + (type == 1 ? " 已新增" : " 已修改");
            // The parameter is ref so that += and -= change the shared DelegateHelper field
            // itself; on a copy the dialog would never reach this handler.
            refresh += show;
            form.ShowDialog(this);
            // Removing the handler after the modal dialog closes stops later raises from rewriting
            // the title and keeps repeat openings from stacking handlers.
            refresh -= show;
        }

        private void 电芯OCV详细信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int edit = AskEdit("OCV记录ID（不填为新增）");
            // 0 means a new record; any other value must match an existing OcvInfo id.
            if (edit != 0 && Find<OcvInfo>(a => a.id == edit, "OCV记录ID" + edit) == null)
            {
                return;
            }
            ShowDetail(new Ocv_Info_Details_frm { edit = edit }, "OCV记录", ref DelegateHelper.Instance.OcvTestDataGridViewRefresh);
        }

        private void OCV合格率统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new OCV_Statistics_frm());
        }

        private void 成品产能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new pk_CP_cn_frm());
        }

        private void 模组电芯详情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int edit = AskEdit("模组记录ID（不填为新增，负数为查看）");
            // The sign marks view mode, so the lookup uses the absolute value while the form gets
            // the signed value; "-7" checks id 7 and passes edit -7.
            int id = Math.Abs(edit);
            if (edit != 0 && Find<CellStackingInfo>(a => a.id == id, "模组记录ID" + id) == null)
            {
                return;
            }
            ShowDetail(new CellStacking_List_Details_frm { edit = edit }, "模组记录", ref DelegateHelper.Instance.StackingDataGridViewRefresh);
        }

        private void mp4上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mp4_Read_frm form = new Mp4_Read_frm();
            form.myRefresh += () => { };
            Open(form);
        }

        private void 文档播放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = Ask("文档名");
            // A page number that is not a number becomes 0, and the file name is passed on
            // unchecked.
            int.TryParse(Ask("起始页"), out int minPage);
            int.TryParse(Ask("结束页"), out int maxPage);
            Open(new Word_Detail_frm { fileName = fileName, minPage = minPage, maxPage = maxPage });
        }

        private void SOP客户端电脑设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Sop_Pc_Info_frm());
        }

        private void ESOP看板界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new ModuleBoxAuto_frm_antd { WindowState = FormWindowState.Maximized });
        }

        private void 检验单打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string qualityID = Ask("质检单号");
            // An empty number aborts without a message; a non-empty one must match an existing
            // QualityTestingInfo.
            if (qualityID == "" || Find<QualityTestingInfo>(a => a.QualityID == qualityID, "质检单号" + qualityID) == null)
            {
                return;
            }
            // The default title is used only when the user accepts it; cancelling the prompt
            // passes an empty title.
            new PrintForm().PrintContent(qualityID, Ask("标题（如 来料检验单）", "检验单"));
        }

        private static RightKey AskRightKey(string prompt, string defaultValue)
        {
            // Matching is exact after Trim, so any other text, including empty or cancelled input,
            // maps to RightKey.None.
            switch (Ask(prompt, defaultValue))
            {
                case "新增":
                    return RightKey.Create;
                case "修改":
                    return RightKey.Edit;
                case "查看":
                    return RightKey.View;
            }
            return RightKey.None;
        }

        private void 功能流程绑定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RightKey key = AskRightKey("操作（新增、修改或查看）", "新增");
            if (key == RightKey.None)
            {
                return;
            }
            FunctionMatchWorkflow_Detail_frm form = new FunctionMatchWorkflow_Detail_frm { RightKey = key };
            // Create needs no binding; Edit and View need an existing function code, and an empty
            // code aborts without a message because Find is skipped.
            if (key != RightKey.Create)
            {
                string code = Ask("功能编码");
                Workflow_Function bind = code == "" ? null : Find<Workflow_Function>(t => t.FunctionCode == code, "功能编码" + code);
                if (bind == null)
                {
                    return;
                }
                form.FK_FunctionCode = code;
                form.FK_FunctionId = bind.Id;
            }
            form.ShowDialog(this);
        }

        private void 审批ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string workflowCode = Ask("流程编码");
            string billCode = Ask("单据编码");
            // Any answer other than "查看", including cancel, approves.
            bool view = Ask("审批或查看", "审批") == "查看";
            try
            {
                // The codes are not validated here; exceptions from BillForm, the Approval_frm
                // constructor, View or Approve all end up in the message below.
                Approval_frm form = new Approval_frm(workflowCode, billCode, BillForm(workflowCode, billCode));
                if (view)
                {
                    form.View();
                }
                else
                {
                    form.Approve();
                }
            }
            catch (Exception ex)
            {
                GenericHelp.msgbox(ex.Message);
            }
        }

        /// <summary>
        /// 单据界面：流程绑定的功能编码即界面类名（质检标准为 QCRule_Details_frm，单据编码即 ISCode）
        /// </summary>
        internal static Form BillForm(string workflowCode, string billCode)
        {
            // FunctionCode is read as a type name under the CYTELIO namespace in this assembly, so
            // "X" resolves "CYTELIO.X", and types in sub-namespaces need those segments in the
            // code; GetType returns null when no such type exists.
            Workflow_Function bind = FreesqlDBFunc.SqlService.Select<Workflow_Function>().Where(t => t.WorkflowCode == workflowCode).ToOne();
            Type type = bind == null ? null : typeof(Main_form).Assembly.GetType("CYTELIO." + bind.FunctionCode);
            if (type == typeof(QCRule_Details_frm))
            {
                // 单据须存在；审批菜单显示这里的异常信息
                if (FreesqlDBFunc.SqlService.Select<QualityInspectionStandardInfo>().Where(a => a.ISCode == billCode).ToOne() == null)
                {
                    throw new Exception("质检标准编码" + billCode + "不存在");
                }
                return new QCRule_Details_frm { Type = "Edit", ISCode = billCode };
            }
            // A resolved Form type is built with its parameterless constructor, and no bill check
            // happens for it; an unresolved or non-Form type gets a placeholder form titled with
            // the bill code.
            return type != null && typeof(Form).IsAssignableFrom(type) ? (Form)Activator.CreateInstance(type) : new Form { Text = billCode };
        }

        private void 保养结果ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int id = AskEdit("保养结果ID");
            // The ID must be positive and must match an existing Device_Plan_Result.
            if (id <= 0 || Find<Device_Plan_Result>(a => a.Id == id, "保养结果ID" + id) == null)
            {
                return;
            }
            RightKey key = AskRightKey("操作（修改为结果录入，或查看）", "修改");
            // Only None aborts, so "新增" also reaches the dialog, as RightKey.Create.
            if (key != RightKey.None)
            {
                new DevicePlanResultDetail_frm("", id, key).ShowDialog(this);
            }
        }
    }
}
