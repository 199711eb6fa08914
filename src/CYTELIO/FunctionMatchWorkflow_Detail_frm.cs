/*
 * A dialog that creates, edits or shows one row of the Workflow_Function table, pairing a function
 * code with a workflow code, with the mode taken from RightKey. On load it fills the function list
 * from the cached "Function" dictionary and the workflow list from the Workflow table, then
 * selects the stored pair when FK_FunctionCode is set. Picking an item in either combo box copies
 * its Value into the matching code label, and the save reads the codes from those labels. Save
 * requires both selections, rejects a function code or name already held by another row, then
 * inserts or updates; in view mode the button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYTELIO.Common;

namespace CYTELIO
{
    public partial class FunctionMatchWorkflow_Detail_frm : _public_Form
    {
        /// <summary>
        /// Key of the row to load, and in edit mode the key the update matches; left empty, SetData
        /// loads nothing.
        /// </summary>
        public string FK_FunctionCode;
        /// <summary>
        /// Id left out of the duplicate checks, so an edited row does not clash with itself.
        /// </summary>
        public int FK_FunctionId;
        const string _tb = "Workflow_Function";

        public FunctionMatchWorkflow_Detail_frm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FunctionMatchWorkflow_Detail_Load(object sender, EventArgs e)
        {
            // Both lists must be filled before SetData, which searches _functionItems and
            // _workflowItems; run first, it would query null lists.
            SetFunctionListData();
            SetWorkflowListData();
            SetData();

            // View disables both boxes and turns the save button into a close button, matching the
            // View branch of BtnSave_Click.
            if (RightKey == RightKey.View)
            {
                Text = "查看" + Text;

                cboFunction.Enabled = false;
                cboWorkflow.Enabled = false;

                btnSave.Text = "关闭";
            }
            else if (RightKey == RightKey.Edit)
            {
                Text = "修改" + Text;

            }
            else if (RightKey == RightKey.Create)
            {
                Text = "新增" + Text;

            }
        }

        #region 页面数据库交互
        private void SetData()
        {
            if (string.IsNullOrWhiteSpace(FK_FunctionCode)) return;

            Dictionary<string, string> dict = _db.get_item("select * from Workflow_Function where FunctionCode = '" + SqlText(FK_FunctionCode) + "'");

            // Items are matched by Value, so a stored code missing from a list leaves that box
            // unselected; the labels below are set from the row directly, so they still show the
            // stored codes.
            cboFunction.SelectedItem = _functionItems.Where(x => x.Value == dict["FunctionCode"] as string).FirstOrDefault();
            cboWorkflow.SelectedItem = _workflowItems.Where(x => x.Value == dict["WorkflowCode"] as string).FirstOrDefault();
            labFunctionCode.Text = dict["FunctionCode"] as string;
            labWorkflowCode.Text = dict["WorkflowCode"] as string;
        }

        private List<ComboboxItem>? _workflowItems;
        private void SetWorkflowListData()
        {
            // Columns are aliased to Display and Value, the same names later read from each
            // ComboboxItem.
            DataTable? workflowTable = _db.get_datatable("select WorkflowName as Display,WorkflowCode as Value from Workflow");

            ComboboxHelper.AddItemsFromDataTable(cboWorkflow, workflowTable, out _workflowItems);
        }

        private List<ComboboxItem>? _functionItems;
        private void SetFunctionListData()
        {
            // Cached dictionary entries become Name/Value pairs and then a DataTable, so the same
            // helper that fills the workflow box can fill this one.
            var sysDicList = CacheHelper.GetDic("Function").Select(t => new at<string, string>(t.Name, t.Value));
            var dictTable = sysDicList.ToDataTable();

            ComboboxHelper.AddItemsFromDataTable(this.cboFunction, dictTable, out _functionItems);
        }
        #endregion

        #region 页面控件交互
        private void CboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the null-conditional yields null, which clears the label.
            string? FunctionCode = (cboFunction.SelectedItem as ComboboxItem)?.Value;
            labFunctionCode.Text = FunctionCode;
        }


        private void CboWorkflow_SelectedIndexChanged(object sender, EventArgs e)
        {
            string? WorkflowCode = (cboWorkflow.SelectedItem as ComboboxItem)?.Value;
            labWorkflowCode.Text = WorkflowCode;
        }


        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (RightKey == RightKey.Create || RightKey == RightKey.Edit)
            {
                //校验
                string? functionName = (cboFunction.SelectedItem as ComboboxItem)?.Display;
                // Selections are checked by display text; the codes saved come from the labels.
                if (string.IsNullOrWhiteSpace(functionName))
                {
                    MessageBox.Show("请选择功能名称");
                    return;
                }

                string? workflowName = (cboWorkflow.SelectedItem as ComboboxItem)?.Display;
                if (string.IsNullOrWhiteSpace(workflowName))
                {
                    MessageBox.Show("请选择流程名称");
                    return;
                }

                //校验编号
                DataTable? fTable = _db.get_datatable("select FunctionCode from Workflow_Function where FunctionCode='" + SqlText(labFunctionCode.Text) + "' and Id<>" + FK_FunctionId.ToString());
                // Any other row with the same function code blocks the save, since the query
                // excludes only FK_FunctionId.
                if (fTable.Rows.Count > 0)
                {
                    MessageBox.Show("功能编码：" + fTable.Rows[0]["FunctionCode"].ToString() + "，已经存在");
                    return;
                }
                // Function names must also be unique across rows, checked the same way.
                fTable = _db.get_datatable("select FunctionName from Workflow_Function where FunctionName='" + SqlText(functionName) + "' and Id<>" + FK_FunctionId.ToString());
                if (fTable.Rows.Count > 0)
                {
                    MessageBox.Show("功能名称：" + fTable.Rows[0]["FunctionName"].ToString() + "，已经存在");
                    return;
                }


                //保存
                Dictionary<string, string> item = new Dictionary<string, string>{
                    {"FunctionName",  functionName},
                    {"WorkflowName",  workflowName},
                    {"WorkflowCode",  labWorkflowCode.Text},
                    {"FunctionCode",  labFunctionCode.Text},

                    {"CreateUserId", GenericHelp.UserCode},
                    {"CreateUserName", GenericHelp.UserName},
                    {"CreateDateTime", DateTime.Now.ToString()}
                };
                if (RightKey == RightKey.Create)
                {
                    string errMsg;
                    if (_db.insert_db(_tb, item, out errMsg) > 0)
                    {
                        // When the form is shown with ShowDialog, setting DialogResult closes it
                        // once this handler returns, letting the caller see OK.
                        DialogResult = DialogResult.OK;
                        MessageBox.Show("新增成功");
                    }
                    else
                    {
                        MessageBox.Show("新增失败，" + errMsg);
                    }
                }
                if (RightKey == RightKey.Edit)
                {
                    // An edit keeps the mapping's creator and creation time.
                    item.Remove("CreateUserId");
                    item.Remove("CreateUserName");
                    item.Remove("CreateDateTime");
                    // The row is matched by the code it was loaded with, so a newly chosen
                    // function code replaces the old one.
                    if (_db.update_db(_tb, item, " and FunctionCode='"+SqlText(FK_FunctionCode)+"'"))
                    {
                        DialogResult = DialogResult.OK;
                        MessageBox.Show("修改成功");
                    }
                    else
                    {
                        MessageBox.Show("修改失败");
                    }
                }

            }
            else if (RightKey == RightKey.View)
            {
                // View closes without setting DialogResult.
                this.Close();
            }

        }
        #endregion
    }
}
