/*
 * Hosts another form inside a modal dialog so the current user can approve or reject one bill at
 * one node of a configured workflow, with that bill's approval history shown on the right. The
 * constructor checks that the workflow code exists. Approve or View then runs the permission
 * checks in IsValid (approve mode only), adds one radio button per result option, embeds the
 * hosted form through ShowForm and shows the dialog, whose Load fills the history grid. The
 * approve button re-runs IsValid, then UpdateApproval writes the result to Workflow_Approval in
 * one transaction, opening a new round of rows on a reject. All queries go through one static
 * DB_MSSQL instance, with values passed through EscapeSql.
 */
using CYTELIO.Common;
using Model.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO.Forms.Workflow
{
    public partial class Approval_frm : _public_FormSub
    {
        /// <summary>
        /// Together with _billCode this identifies one approval instance in Workflow_Approval. Only
        /// the parameterized constructor sets it, so after the parameterless constructor both
        /// fields stay null.
        /// </summary>
        private readonly string _workflowCode;
        private readonly string _billCode;
        /// <summary>
        /// The form that ShowForm embeds into panelContainer. The parameterized constructor throws
        /// when it is null.
        /// </summary>
        private readonly Form _form;
        /// <summary>
        /// Set at click time from the first checked radio button in pApproveResult. It stays null
        /// until a checked button is found, and the click handler refuses to continue while it is
        /// null.
        /// </summary>
        private RadioButton _rdoApproveResult = null;
        /// <summary>
        /// Reloaded from Workflow_Node by each IsValid call.
        /// </summary>
        private List<WorkflowNode> _workflowNodes = null;
        /// <summary>
        /// Static, so every instance of this dialog shares one database helper.
        /// </summary>
        private static readonly DB_MSSQL _db = new DB_MSSQL();
        /// <summary>
        /// Lower bound for the part of the dialog width given to the hosted form in ShowForm.
        /// </summary>
        private readonly int minWidth = 820;

        /// <summary>
        /// Only builds the controls. The workflow code, bill code and hosted form stay unset, so
        /// Approve and View need the other constructor.
        /// </summary>
        public Approval_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="workflowCode">流程代码</param>
        /// <param name="billCode">单据编码,合起来做唯一审批实例</param>
        /// <param name="form">Approve_frm</param>
        public Approval_frm(string workflowCode, string billCode, Form form)
        {
            InitializeComponent();
            // Each failed check throws a plain Exception before any field is assigned. A null form
            // is the only failure that comes after the codes are stored.
            if (string.IsNullOrWhiteSpace(workflowCode))
            {
                throw new Exception("流程编码不能为空，请检查workflowCode");
            }
            if (string.IsNullOrWhiteSpace(billCode))
            {
                throw new Exception("单据编码不能为空，请检查billCode");
            }
            // GetWorkflowNameByCode returns "" when no Workflow row is found or the row has no
            // WorkflowName, so an unknown code is rejected here.
            if (GetWorkflowNameByCode(workflowCode) == "")
            {
                throw new Exception("流程编码不存在，请检查workflowCode");
            }
            _workflowCode = workflowCode;
            _billCode = billCode;
            _form = form ?? throw new Exception("form不能为空");
        }

        private void Approval_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// IsValid runs again at click time, so a change made by another approver after the dialog
        /// opened is caught before anything is written.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            if (!IsValid())
            {
                MessageBox.Show("合法性检查未通过，请关闭后重新审批");
                return;
            }

            // Each child is cast to RadioButton. This works because ShowApproveDialog adds only
            // radio buttons to this panel.
            foreach (RadioButton rdo in pApproveResult.Controls)
            {
                if (rdo.Checked)
                {
                    _rdoApproveResult = rdo;
                    break;
                }
            }

            if (_rdoApproveResult == null)
            {
                MessageBox.Show("请选择审批结果");
                return;
            }

            // Text becomes the stored ApproveResult. Tag holds the option row's IsReject value,
            // converted to the flag that makes UpdateApproval start a new round.
            bool success = UpdateApproval(_workflowCode,
                                          _billCode,
                                          GenericHelp.UserCode,
                                          _rdoApproveResult.Text,
                                          Convert.ToBoolean(_rdoApproveResult.Tag),
                                          txtApproveRemark.Text);
            if (success)
            {
                MessageBox.Show("审批成功");
                // DialogResult is set before Close, so the ShowDialog call in ShowApproveDialog
                // returns OK to the caller of Approve.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("审批失败");
            }
        }

        /// <summary>
        /// Approve mode. Returns Abort without showing anything when IsValid fails, and IsValid has
        /// already shown the reason.
        /// </summary>
        public DialogResult Approve()
        {
            return ShowApproveDialog();
        }

        /// <summary>
        /// Read-only mode. It disables the whole approval group box and skips IsValid, so any user
        /// can open it.
        /// </summary>
        public DialogResult View()
        {
            return ShowApproveDialog(false);
        }

        /// <summary>
        /// Chooses the result options and the remark to show, builds the radio buttons, embeds the
        /// hosted form and blocks until the dialog closes.
        /// </summary>
        private DialogResult ShowApproveDialog(bool isApprove = true)
        {
            if (!isApprove)
            {
                gboxApprovalInfo.Enabled = false;
            }
            else
            {
                if (!IsValid())
                {
                    return DialogResult.Abort;
                }
            }

            WorkflowApproval approveInfo = null;
            DataTable dt = new DataTable();

            string approveRemark = string.Empty;
            // First looks up the option set for the current user's own rows or nodes. If that
            // finds nothing, it falls back to an instance-wide lookup (empty approver id), which
            // takes the row with the latest ApproveTime, or the first node when there are no rows.
            string approveResultOptionsCode = GetApproveResultOptionsCodeByApproverId(_workflowCode, _billCode, GenericHelp.UserCode);
            if (!string.IsNullOrWhiteSpace(approveResultOptionsCode))
            {
                dt = GetApproveResultOptionsByCode(approveResultOptionsCode);
                approveInfo = GetApproveInfoByApproverId(_workflowCode, _billCode, GenericHelp.UserCode);
                // approveInfo is never null here, because GetApproveInfoByApproverId returns an
                // empty WorkflowApproval when no row matches.
                approveRemark = approveInfo.ApproveRemark;
            }
            else
            {
                approveResultOptionsCode = GetApproveResultOptionsCodeByApproverId(_workflowCode, _billCode);
                if (!string.IsNullOrWhiteSpace(approveResultOptionsCode))
                {
                    dt = GetApproveResultOptionsByCode(approveResultOptionsCode);
                    approveInfo = GetApproveInfoByApproverId(_workflowCode, _billCode, "");
                    approveRemark = approveInfo.ApproveRemark;
                }
            }
            txtApproveRemark.Text = approveRemark;
            // Buttons are laid out left to right. Each next Left is the previous Left plus that
            // button's Width plus 20, so widths 50 and 60 give Left values 0, 70 and 150.
            int left = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Checked preselects the option whose ItemName equals the stored ApproveResult, so
                // a previously saved choice shows again. When dt is empty the loop never runs, so
                // approveInfo is only read when options exist.
                RadioButton rdoTemp = new RadioButton()
                {
                    AutoSize = true,
                    Text = dt.Rows[i]["ItemName"].ToString(),
                    Tag = dt.Rows[i]["IsReject"],
                    Left = left,
                    Checked = dt.Rows[i]["ItemName"].ToString() == approveInfo.ApproveResult,
                };
                pApproveResult.Controls.Add(rdoTemp);
                left = left + rdoTemp.Width + 20;
            }

            // The hosted form is embedded and the dialog resized before ShowDialog. Load, and with
            // it the history grid, runs inside ShowDialog.
            ShowForm();
            return ShowDialog();
        }

        /// <summary>
        /// With an empty approverId it returns the instance row with the latest ApproveTime. With
        /// an approverId and more than one row, as after a reject, it returns the first
        /// not-yet-approved row in ApproveTime-descending order, or the newest row when all are
        /// approved. It returns an empty WorkflowApproval when there are no rows.
        /// </summary>
        private WorkflowApproval GetApproveInfoByApproverId(string workflowCode, string billCode, string approverId)
        {
            DataTable dt;
            if (string.IsNullOrWhiteSpace(approverId))
            {
                dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' order by ApproveTime desc");
            }
            else
            {
                dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' and ApproverId='{EscapeSql(approverId)}' order by ApproveTime desc");
                // With exactly one row the IsApproved scan is skipped and that row is returned
                // whatever its state.
                if (dt.Rows.Count > 1)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var isApproved = Convert.ToBoolean(dt.Rows[i]["IsApproved"]);
                        if (!isApproved)
                        {
                            return dt.Rows.Count > 0
                                               ? (dt.ToList<WorkflowApproval>().Where(x => x.IsApproved == false).First())
                                               : new WorkflowApproval();
                        }
                    }
                }
            }
            return dt.Rows.Count > 0
                                               ? (dt.ToList<WorkflowApproval>().First())
                                               : new WorkflowApproval();
        }

        private WorkflowApproval GetApproveInfoByInfo(string workflowCode, string billCode, string approverId)
        {
            DataTable dt;
            if (string.IsNullOrWhiteSpace(approverId))
            {
                dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' order by ApproveTime desc");
            }
            else
            {
                dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' and ApproverId='{EscapeSql(approverId)}' order by ApproveTime desc");
            }

            return dt.Rows.Count > 0
                                            ? (dt.ToList<WorkflowApproval>().First())
                                            : new WorkflowApproval();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message and returns false.
        /// The order is: nodes exist, the user is a configured approver at any node, the instance
        /// is not finished, the user has not already approved the current node, and the user
        /// belongs to the current node.
        /// </summary>
        private bool IsValid()
        {
            // Refreshes the shared node list on every call, so the checks always use the current
            // configuration.
            _workflowNodes = GetWorkflowNodes(_workflowCode);
            // 1.流程节点是否存在
            if (!_workflowNodes.Any())
            {
                MessageBox.Show("该流程无流程节点信息，请检查流程配置");
                return false;
            }

            // 2.是否是审批人
            if (!_workflowNodes.Any(x => x.ApproverId == GenericHelp.UserCode))
            {
                MessageBox.Show("您不是审批人，不允许审批");
                return false;
            }

            // 3.流程是否审批完成
            if (IsApproved(_workflowCode, _billCode))
            {
                MessageBox.Show("流程已审批完成，不能重复发起审批");
                return false;
            }

            // 4.个人是否审批
            if (IsCurrentApproverApproved(_workflowCode, _billCode, GenericHelp.UserCode))
            {
                MessageBox.Show("您已审批，不允许再次审批");
                return false;
            }

            // 5 是否是当前审批环节的审批人
            if (!IsCurrentApprover(_workflowCode, _billCode, GenericHelp.UserCode))
            {
                MessageBox.Show("您不是当前审批环节的审批人，不允许审批");
                return false;
            }

            return true;
        }

        /// <summary>
        /// TopLevel must be false before a Form can be added as a child control of the panel. Width
        /// example: a hosted form 900 wide gives 930, which is above 820, plus the 200-wide history
        /// box, for 1130. A form 700 wide gives 820 + 200 = 1020.
        /// </summary>
        private void ShowForm()
        {
            _form.TopLevel = false;
            _form.Location = new System.Drawing.Point(0, 0);
            _form.FormBorderStyle = FormBorderStyle.None;
            Width = (_form.Width + 30 > minWidth ? _form.Width + 30 : minWidth) + gboxApprovalHistory.Width;
            // Keeps the larger of the hosted form's height and the dialog's current height, then
            // adds room for the approval box. A 500-high form in the designed 450-high dialog with
            // a 117-high box gives 500 + 117 + 55 = 672.
            Height = (_form.Height > Height ? _form.Height : Height) + gboxApprovalInfo.Height + 55;
            _form.BackColor = System.Drawing.Color.FromArgb(216, 229, 250);
            panelContainer.Controls.Add(_form);
            _form.Show();
        }

        /// <summary>
        /// Fills the history grid once, when the dialog is first shown.
        /// </summary>
        private void Approval_frm_Load(object sender, EventArgs e)
        {
            LoadApprovalHistory();
        }

        /// <summary>
        /// Builds a single-column, text-only history grid. For each round from 0 to the highest
        /// RejectTimes it adds one header row, then five rows per record of that round (approver,
        /// result, remark, time, blank), with records in Id order. When there are no records the
        /// grid gets no column and stays empty.
        /// </summary>
        private void LoadApprovalHistory()
        {
            List<WorkflowApproval> approvals = GetApprovalRecord(_workflowCode, _billCode);
            if (!approvals.Any())
                return;

            // Rounds are numbered from 0. A maximum of 2 produces three header rows, labeled 1 to
            // 3.
            int rejectTimesMax = approvals.Max(x => x.RejectTimes);
            int rejectTimes = 0;
            // 添加列
            DataGridViewTextBoxCell column_0 = new DataGridViewTextBoxCell();
            dgvApprovalHistory.AllowUserToAddRows = false;
            // The only column uses a text box cell template. Its width of 185 fits inside the
            // 200-wide history box with its vertical scroll bar.
            dgvApprovalHistory.Columns.Add(new DataGridViewColumn(column_0));
            dgvApprovalHistory.Columns[0].Width = 185;
            dgvApprovalHistory.Columns[0].ReadOnly = true;
            dgvApprovalHistory.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // With wrapping on and rows sized to all cells, long remarks take several lines
            // instead of being cut off.
            dgvApprovalHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            #region 添加行
            while (rejectTimes <= rejectTimesMax)
            {
                // 第几次审批
                DataGridViewRow row_0 = new DataGridViewRow();
                row_0.ReadOnly = true;
                row_0.DefaultCellStyle.BackColor = Color.FromArgb(81, 142, 210);
                row_0.DefaultCellStyle.ForeColor = Color.White;

                int rowIndex = dgvApprovalHistory.Rows.Add(row_0);
                dgvApprovalHistory.Rows[rowIndex].Cells[0].Value = $"第 {rejectTimes + 1} 次";
                // A round with no records still gets its header row but no record rows.
                List<WorkflowApproval> currApprovals = approvals.Where(x => x.RejectTimes == rejectTimes).ToList();
                foreach (var item in currApprovals)
                {
                    // 审批人
                    DataGridViewRow row_1 = new DataGridViewRow();
                    row_1.ReadOnly = true;
                    row_1.DefaultCellStyle.BackColor = Color.White;

                    rowIndex = dgvApprovalHistory.Rows.Add(row_1);
                    dgvApprovalHistory.Rows[rowIndex].Cells[0].Value = $"审批人：{item.Approver}";

                    // 审批结果
                    DataGridViewRow row_2 = new DataGridViewRow();
                    row_2.ReadOnly = true;
                    row_2.DefaultCellStyle.BackColor = Color.White;
                    row_2.Cells.Add(new DataGridViewTextBoxCell());

                    rowIndex = dgvApprovalHistory.Rows.Add(row_2);
                    dgvApprovalHistory.Rows[rowIndex].Cells[0].Value = $"审批结果：{item.ApproveResult}";

                    // 审批说明
                    DataGridViewRow row_3 = new DataGridViewRow();
                    row_3.ReadOnly = true;
                    row_3.DefaultCellStyle.BackColor = Color.White;
                    row_3.Cells.Add(new DataGridViewTextBoxCell());

                    rowIndex = dgvApprovalHistory.Rows.Add(row_3);
                    dgvApprovalHistory.Rows[rowIndex].Cells[0].Value= $"审批说明：{item.ApproveRemark}";

                    // 审批时间
                    DataGridViewRow row_4 = new DataGridViewRow();
                    row_4.ReadOnly = true;
                    row_4.DefaultCellStyle.BackColor = Color.White;
                    row_4.Cells.Add(new DataGridViewTextBoxCell());
                    rowIndex = dgvApprovalHistory.Rows.Add(row_4);
                    // A record with no result yet is a pending row, so its time is left blank.
                    if(string.IsNullOrEmpty(item.ApproveResult))
                        dgvApprovalHistory.Rows[rowIndex].Cells[0].Value = $"审批时间：";
                    else
                       dgvApprovalHistory.Rows[rowIndex].Cells[0].Value = $"审批时间：{item.ApproveTime.ToString()}";

                    // 空行
                    DataGridViewRow row_5 = new DataGridViewRow();
                    row_5.DefaultCellStyle.BackColor = Color.White;
                    row_5.Cells.Add(new DataGridViewTextBoxCell());
                    dgvApprovalHistory.Rows.Add(row_5);
                }
                rejectTimes++;
            }
            #endregion

            // Clears the selection and the current cell after filling, so no row starts out
            // highlighted. The SelectionChanged handler keeps it that way on later clicks.
            dgvApprovalHistory.ClearSelection();
            dgvApprovalHistory.CurrentCell = null;
        }

        /// <summary>
        /// Clears every selection as soon as one is made, so the history grid is display-only.
        /// </summary>
        private void dgvApprovalHistory_SelectionChanged(object sender, EventArgs e)
        {
            dgvApprovalHistory.ClearSelection();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. A null value stays
        /// null and interpolates as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns the WorkflowName column of the matching Workflow row, or "" when get_item
        /// returns null or the key is missing. The constructor relies on that "" to reject unknown
        /// codes.
        /// </summary>
        private static string GetWorkflowNameByCode(string workflowCode)
        {
            Dictionary<string, string> dic = _db.get_item($"select WorkflowName from Workflow where WorkflowCode='{EscapeSql(workflowCode)}'");
            if (dic != null)
            {
                if (dic.TryGetValue($"WorkflowName", out string name))
                {
                    return name;
                }

                return "";
            }

            return "";
        }

        /// <summary>
        /// Returns every Workflow_Node row for the code, in the order the database returns them.
        /// IsValid only uses this list for existence and membership checks.
        /// </summary>
        private static List<WorkflowNode> GetWorkflowNodes(string workflowCode)
        {
            DataTable dt = _db.get_datatable($"select * from Workflow_Node where WorkflowCode='{EscapeSql(workflowCode)}'");
            return dt.ToList<WorkflowNode>();
        }

        /// <summary>
        /// 审批或者拒绝
        /// 如果拒绝，需要再插入一个新节点,3步
        /// </summary>
        /// <param name="workflowCode"></param>
        /// <param name="billCode"></param>
        /// <param name="approverId"></param>
        /// <param name="approveResult"></param>
        /// <param name="isReject"></param>
        /// <param name="approveRemark"></param>
        /// <returns></returns>
        private static bool UpdateApproval(string workflowCode,
                                    string billCode,
                                    string approverId,
                                    string approveResult,
                                    bool isReject,
                                    string approveRemark)
        {
            // Statements are queued here and run together by ExcuteTran. Their order matters: the
            // update must come after the first-time insert so it can find the rows that insert
            // creates.
            List<string> list = new List<string>();
            // Only the row count is used. When the instance has no rows yet, every Workflow_Node
            // row is copied as a pending round 0 row. The update that follows marks one row
            // approved: the current user's pending row with the highest RejectTimes, and the
            // lowest NodeNumber within it.
            DataTable dt = _db.get_datatable($"select WorkflowCode from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' order by NodeNumber, ApproveTime desc");
            if (dt.Rows.Count == 0)
            {
                // --插入审批实例
                list.Add($"insert into Workflow_Approval(WorkflowCode,BillCode,ApproverId,DepartmentId,NodeNumber,RejectTimes,IsApproved,Approver,Department,WorkflowName,ApproveResultOptionsCode,ApproveResultOptionsName) select WorkflowCode,'{EscapeSql(billCode)}',ApproverId,DepartmentId,NodeNumber,0,0,Approver,Department,WorkflowName,ApproveResultOptionsCode,ApproveResultOptionsName from Workflow_Node where WorkflowCode = '{EscapeSql(workflowCode)}'");
            }
            // --更新审批实例
            list.Add($"update Workflow_Approval set ApproveResult='{EscapeSql(approveResult)}', IsReject='{isReject}', ApproveRemark='{EscapeSql(approveRemark)}',ApproveTime=GETDATE(),IsApproved=1 where Id=(select top 1 Id from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' and ApproverId='{EscapeSql(approverId)}' and IsApproved=0 order by RejectTimes desc,NodeNumber asc) ");
            // On a reject, a full new round is copied from Workflow_Node with RejectTimes one
            // above the current maximum (a maximum of 0 gives 1). Earlier rounds stay as history,
            // and IsApproved, IsCurrentApprover and the history grid all switch to the new round.
            if (isReject)
            {
                // --如果不同意，需要再插入一个新节点,重新开始工作流
                list.Add($"insert into Workflow_Approval(WorkflowCode,BillCode,ApproverId,DepartmentId,NodeNumber,RejectTimes,IsApproved,Approver,Department,WorkflowName,ApproveResultOptionsCode,ApproveResultOptionsName) select WorkflowCode,'{EscapeSql(billCode)}',ApproverId,DepartmentId,NodeNumber,(select ISNULL(MAX(RejectTimes),0)+1 as RejectTimes from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}'),0,Approver,Department,WorkflowName,ApproveResultOptionsCode,ApproveResultOptionsName from Workflow_Node where WorkflowCode = '{EscapeSql(workflowCode)}'");
            }

            // Returns the transaction result. The click handler shows the failure message on
            // false.
            return _db.ExcuteTran(list);
        }

        /// <summary>
        /// 当前人员是否是当前节点的审批人
        /// 因为流程为合并型的,如果流程退回，改变了原有的审批人和流程节点顺序
        /// 1.最大的RejectTimes;
        ///2.最小的NodeNumber且IsApproved=0；
        ///3.ApproverId=当前用户
        /// </summary>
        /// <param name="workflowName"></param>
        /// <param name="billCode"></param>
        /// <param name="approverId"></param>
        /// <returns></returns>
        private static bool IsCurrentApprover(string workflowName, string billCode, string approverId)
        {
            // The CTE keeps only the latest round. The query then returns the approvers of pending
            // rows at that round's lowest pending NodeNumber, so several approvers sharing a node
            // all qualify. Example: node 1 approved, node 2 pending for A and B, node 3 pending
            // for C returns A and B.
            string strSql = $@"
with t_MaxRejectApproval as (
    select RejectTimes, NodeNumber, IsApproved, ApproverId from Workflow_Approval where WorkflowCode = '{EscapeSql(workflowName)}' and BillCode = '{EscapeSql(billCode)}'
    and RejectTimes = (select ISNULL(MAX(RejectTimes), 0) from Workflow_Approval where WorkflowCode = '{EscapeSql(workflowName)}' and BillCode = '{EscapeSql(billCode)}')
)
select ApproverId from t_MaxRejectApproval where NodeNumber = (select MIN(NodeNumber) as MinNodeNumber
          from t_MaxRejectApproval where IsApproved = 0) and IsApproved = 0";
            DataTable dt = _db.get_datatable(strSql);
            // When no pending row exists in the latest round, MIN is null and the query returns
            // nothing, so control falls to the else branch.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[0].ToString() == approverId) return true;
                }
                return false;
            }
            else
            {
                strSql = $"select ApproverId from Workflow_Approval where WorkflowCode = '{EscapeSql(workflowName)}' and BillCode = '{EscapeSql(billCode)}'";
                dt = _db.get_datatable(strSql);//说明该流程未开始
                // An instance with no rows has not started, so the user must be configured at the
                // lowest NodeNumber in Workflow_Node. If rows exist but none is pending, the
                // result is false.
                if (dt.Rows.Count == 0)
                {
                    strSql = $"select ApproverId from Workflow_Node where WorkflowCode='{EscapeSql(workflowName)}' and ApproverId='{EscapeSql(approverId)}' and NodeNumber=(select MIN(NodeNumber) from Workflow_Node where WorkflowCode='{EscapeSql(workflowName)}')";
                    dt = _db.get_datatable(strSql);

                    return dt.Rows.Count > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// 审批是否完结,包括最后一行IsApproved=1，没有IsApproved=0
        /// </summary>
        /// <param name="workflowCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        private static bool IsApproved(string workflowCode, string billCode)
        {
            // Looks only at the latest round. It returns true when every row there has IsApproved
            // set, and false when any row is pending or the instance has no rows yet. Right after
            // a reject, the new pending round makes this false again.
            string strSql = $"select IsApproved from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' and RejectTimes=(select ISNULL(MAX(RejectTimes),0) from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}'  and BillCode='{EscapeSql(billCode)}')";
            DataTable dt = _db.get_datatable(strSql);
            if (dt.Rows.Count > 0)
            {
                return dt.ToList<WorkflowApproval>().All(x => x.IsApproved == true);
            }
            return false;
        }

        /// <summary>
        /// With no approver id it takes the code from the instance row with the latest ApproveTime,
        /// or else from the first node. With an approver id it scans that user's rows, latest round
        /// first and lowest node first, and takes the first pending row's code. If all of them are
        /// approved it takes the code from the user's highest node in Workflow_Node, and if the
        /// user has no rows, from the user's lowest node.
        /// </summary>
        private static string GetApproveResultOptionsCodeByApproverId(string workflowCode, string billCode, string approverId = "")
        {
            string strSql;
            DataTable dt;
            string approveResultOptionsCode = string.Empty;
            if (string.IsNullOrWhiteSpace(approverId))
            {
                strSql = $"select top 1 ApproveResultOptionsCode from Workflow_Approval where WorkflowCode = '{EscapeSql(workflowCode)}' and BillCode = '{EscapeSql(billCode)}' order by ApproveTime desc";
                dt = _db.get_datatable(strSql);
                if (dt.Rows.Count == 0)
                {
                    strSql = $"select top 1 ApproveResultOptionsCode from Workflow_Node where WorkflowCode='{EscapeSql(workflowCode)}' order by NodeNumber asc";
                    dt = _db.get_datatable(strSql);
                }
            }
            else
            {
                strSql = $"select  ApproveResultOptionsCode,IsApproved from Workflow_Approval where WorkflowCode = '{EscapeSql(workflowCode)}' and BillCode = '{EscapeSql(billCode)}' and ApproverId='{EscapeSql(approverId)}'  order by RejectTimes desc, NodeNumber asc";
                dt = _db.get_datatable(strSql);
                if (dt.Rows.Count == 0)
                {
                    strSql = $"select top 1 ApproveResultOptionsCode from Workflow_Node where WorkflowCode='{EscapeSql(workflowCode)}' and ApproverId='{EscapeSql(approverId)}' order by NodeNumber asc";
                    dt = _db.get_datatable(strSql);
                }
                else//退回之后还是这个审批人(需要以最新的审批结果选项来显示)
                {
                    bool isApproveAll = true;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (!Convert.ToBoolean(TypeUpdate.ToStringTrim(dt.Rows[i]["IsApproved"])))
                        {
                            approveResultOptionsCode = TypeUpdate.ToStringTrim(dt.Rows[i]["ApproveResultOptionsCode"]);
                            isApproveAll = false;
                            break;
                        }
                    }

                    if (isApproveAll)
                    {
                        strSql = $"select top 1 ApproveResultOptionsCode from Workflow_Node where WorkflowCode='{EscapeSql(workflowCode)}' and ApproverId='{EscapeSql(approverId)}' order by NodeNumber desc";
                        dt = _db.get_datatable(strSql);
                    }
                }
            }

            // Returns "" when the last query run found nothing. ShowApproveDialog treats "" as
            // having no options to show.
            if (dt.Rows.Count == 0)
            {
                return "";
            }

            // The first row of dt is used only when the pending-row scan did not already pick a
            // code.
            if (string.IsNullOrEmpty(approveResultOptionsCode))
                approveResultOptionsCode = TypeUpdate.ToStringTrim(dt.Rows[0]["ApproveResultOptionsCode"]);

            return approveResultOptionsCode;// 审批结果选项Code
        }

        /// <summary>
        /// Returns the option rows for one TypeCode. ShowApproveDialog reads ItemName as the button
        /// text and IsReject as its Tag.
        /// </summary>
        private static DataTable GetApproveResultOptionsByCode(string approveResultOptionsCode)
        {
            string strSql = $"select * from Workflow_Type where TypeCode='{EscapeSql(approveResultOptionsCode)}'";
            return _db.get_datatable(strSql);
        }

        /// <summary>
        /// isCurrentApproverApproved 	个人是否审批
        /// 当前登陆人员在当前节点已经审批
        /// </summary>
        /// <param name="workflowName"></param>
        /// <param name="billCode"></param>
        /// <param name="approverId"></param>
        /// <returns></returns>
        private static bool IsCurrentApproverApproved(string workflowName, string billCode, string approverId)
        {
            // Uses the same latest-round CTE as IsCurrentApprover, but returns approved rows at
            // the lowest pending node. It is true when the user has already approved a node that
            // is still waiting on others: node 2 with A approved and B pending gives true for A.
            // When nothing is pending, MIN is null and the result is false.
            string strSql = $@"
with t_MaxRejectApproval as (
    select RejectTimes, NodeNumber, IsApproved, ApproverId from Workflow_Approval where WorkflowCode='{EscapeSql(workflowName)}' and BillCode = '{EscapeSql(billCode)}'
    and RejectTimes = (select ISNULL(MAX(RejectTimes), 0) from Workflow_Approval where WorkflowCode='{EscapeSql(workflowName)}' and BillCode = '{EscapeSql(billCode)}')
)
select ApproverId from t_MaxRejectApproval where NodeNumber = (select MIN(NodeNumber) as MinNodeNumber
          from t_MaxRejectApproval where IsApproved = 0) and IsApproved = 1";
            DataTable dt = _db.get_datatable(strSql);
            bool isApproved = false;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[0].ToString() == approverId)
                    {
                        isApproved = true;
                        break;
                    }
                }
                return isApproved;
            }
            return false;
        }

        /// <summary>
        /// 显示审批历史
        /// </summary>
        /// <param name="workflowCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        private static List<WorkflowApproval> GetApprovalHistory(string workflowCode, string billCode)
        {
            DataTable dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' order by NodeNumber, isnull(ApproveTime,getdate())");
            return dt.ToList<WorkflowApproval>();
        }

        /// <summary>
        /// Returns every row of the instance in Id order, which is insertion order.
        /// LoadApprovalHistory groups these rows by RejectTimes.
        /// </summary>
        private static List<WorkflowApproval> GetApprovalRecord(string workflowCode, string billCode)
        {
            DataTable dt = _db.get_datatable($"select * from Workflow_Approval where WorkflowCode='{EscapeSql(workflowCode)}' and BillCode='{EscapeSql(billCode)}' order by Id asc");
            return dt.ToList<WorkflowApproval>();
        }
    }
}
