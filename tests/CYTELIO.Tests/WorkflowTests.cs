/*
 * Tests for the workflow screens that seed rows straight into the database through
 * PublicModelTables, open the screens, call their private handlers through TestEnv, and check both
 * the recorded message-box texts and the stored rows. Each test begins with TestEnv.Init, so
 * message boxes are answered automatically and admin is the logged-in user. Unique codes keep the
 * rows of one run apart from rows left by other runs. The approval tests switch
 * GenericHelp.UserCode for each approver and press 审批 from inside the approval form's own modal
 * loop. The plan-result tests build devices, a result header and its details, then save them
 * through the detail screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYTELIO.Common;
using CYTELIO.Forms.Workflow;
using Models.Model;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// Function–workflow binding, approval of a bill in a two-node workflow, maintenance-plan results.
    /// </summary>
    public class WorkflowTests
    {
        /// <summary>
        /// kv holds alternating column and value pairs, so an odd count throws at kv[i + 1]. The
        /// return value of insert_db is passed back, and Plan uses it as the new row's id.
        /// </summary>
        private static int Insert(string table, params string[] kv)
        {
            var data = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2)
            {
                // The indexer is used instead of Add, so a repeated column keeps its last value
                // rather than throwing.
                data[kv[i]] = kv[i + 1];
            }
            return new PublicModelTables(table).insert_db(data);
        }

        /// <summary>
        /// Callers pass the filter as a fragment that starts with " and ", and the order as one
        /// that starts with " order by ".
        /// </summary>
        private static DataTable Rows(string table, string where, string order = "")
        {
            return new PublicModelTables(table).get_list(where, order);
        }

        /// <summary>
        /// Reads a control from a private field by name; it gives null when the screen has no field
        /// of that name.
        /// </summary>
        private static T Ctl<T>(object form, string name)
        {
            return TestEnv.Field<T>(form, name);
        }

        private static void Pick(ComboBox combo, string value)
        {
            // First throws when no item has this Value, so a row that was never seeded or cached
            // fails the test here.
            combo.SelectedItem = combo.Items.Cast<ComboboxItem>().First(x => x.Value == value);
        }

        [Fact]
        public void FunctionIsBoundToAWorkflowAndRebound()
        {
            TestEnv.Init();
            string f = TestEnv.Unique("F"), wf1 = TestEnv.Unique("WA"), wf2 = TestEnv.Unique("WB");
            Insert("SYS_DIC", "GroupId", "Function", "Name", "入库单" + f, "Value", f);
            // Cleared so the function combo reads the new dictionary row rather than an older
            // cached list.
            CacheHelper.ClearCache("SYS_DIC");
            Insert("Workflow", "WorkflowCode", wf1, "WorkflowName", "入库审批" + wf1);
            Insert("Workflow", "WorkflowCode", wf2, "WorkflowName", "出库审批" + wf2);

            var add = new FunctionMatchWorkflow_Detail_frm { RightKey = RightKey.Create };
            add.Show();
            // With nothing picked, the save has to stop at the function check before anything
            // else.
            TestEnv.Click(add, "BtnSave_Click");
            Assert.Equal("请选择功能名称", TestEnv.Messages.Last());
            Pick(Ctl<MyComboBox>(add, "cboFunction"), f);
            Pick(Ctl<MyComboBox>(add, "cboWorkflow"), wf1);
            // Picking the function fills the code label through the combo's selection handler.
            Assert.Equal(f, Ctl<Label>(add, "labFunctionCode").Text);
            TestEnv.Click(add, "BtnSave_Click");
            Assert.Equal("新增成功", TestEnv.Messages.Last());
            DataRow row = Rows("Workflow_Function", " and FunctionCode='" + f + "'").Rows[0];
            // CreateUserId receives the login code "admin" that Init set, not the numeric UserID.
            Assert.Equal(new object[] { "入库单" + f, wf1, "入库审批" + wf1, "admin" },
                new[] { row["FunctionName"], row["WorkflowCode"], row["WorkflowName"], row["CreateUserId"] });

            // 修改 from the menu asks only for the function code: an unknown one opens nothing, a bound one opens its row
            var main = new Main_form();
            // Each menu click uses two answers, the action and then the function code. The first
            // pair names an unknown code, and the second pair names the code just bound.
            foreach (string answer in new[] { "修改", f + "X", "修改", f })
            {
                TestEnv.Inputs.Enqueue(answer);
            }
            TestEnv.Click(main, "功能流程绑定ToolStripMenuItem_Click");
            Assert.Equal("功能编码" + f + "X不存在", TestEnv.Messages.Last());
            string loaded = null;
            EventHandler rebind = null;
            // The menu handler opens the edit screen modally, so the call does not return while
            // the screen is open. Application.Idle still fires inside that modal loop, where this
            // handler finds the screen. It unsubscribes so that it runs once, records the workflow
            // loaded from the row, switches to wf2 and saves. If the save fails, it closes the
            // screen so the click can return.
            rebind = (s, e) =>
            {
                var edit = Application.OpenForms.OfType<FunctionMatchWorkflow_Detail_frm>().FirstOrDefault(x => x.Modal);
                if (edit != null)
                {
                    Application.Idle -= rebind;
                    loaded = ((ComboboxItem)Ctl<MyComboBox>(edit, "cboWorkflow").SelectedItem)?.Value;
                    Pick(Ctl<MyComboBox>(edit, "cboWorkflow"), wf2);
                    TestEnv.Click(edit, "BtnSave_Click");
                    if (edit.DialogResult != DialogResult.OK)
                    {
                        edit.Close();
                    }
                }
            };
            Application.Idle += rebind;
            TestEnv.Click(main, "功能流程绑定ToolStripMenuItem_Click");
            // Removed again in case the edit screen never opened, so the handler cannot run during
            // later tests.
            Application.Idle -= rebind;
            Assert.Equal(wf1, loaded);
            Assert.Equal("修改成功", TestEnv.Messages.Last());
            DataTable rows = Rows("Workflow_Function", " and FunctionCode='" + f + "'");
            // Still one row, so the edit changed the binding instead of adding a second row.
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(wf2, rows.Rows[0]["WorkflowCode"]);
            add.Close();
            main.Close();
        }

        /// <summary>
        /// A workflow whose nodes are given as (node number, approver); options 同意 / 不同意.
        /// </summary>
        private static string Workflow(params object[] nodes)
        {
            // Nodes arrive as alternating number and approver pairs. A repeated number gives one
            // node with several approvers. Every node shares one option type, in which 同意 is not a
            // reject and 不同意 is.
            string wf = TestEnv.Unique("WF"), type = TestEnv.Unique("T");
            Insert("Workflow", "WorkflowCode", wf, "WorkflowName", "质检标准审批" + wf);
            for (int i = 0; i < nodes.Length; i += 2)
            {
                Insert("Workflow_Node", "WorkflowCode", wf, "WorkflowName", "质检标准审批" + wf, "NodeNumber", nodes[i].ToString(),
                    "NodeName", "节点" + nodes[i], "ApproverId", (string)nodes[i + 1], "Approver", (string)nodes[i + 1],
                    "DepartmentId", "1", "ApproveResultOptionsCode", type);
            }
            Insert("Workflow_Type", "TypeCode", type, "ItemName", "同意", "IsReject", "0");
            Insert("Workflow_Type", "TypeCode", type, "ItemName", "不同意", "IsReject", "1");
            return wf;
        }

        /// <summary>
        /// Opens the approval of a bill as a user, ticks the choice (none: leaves it), writes the remark and presses 审批.
        /// </summary>
        private static DialogResult Approve(string wf, string bill, string user, string choice, Form billForm = null)
        {
            // The approver is chosen by changing the logged-in code before the form is built.
            GenericHelp.UserCode = user;
            var form = new Approval_frm(wf, bill, billForm ?? new Form());
            // form.Approve blocks, so the ticking and the click are posted from Shown to run
            // inside its loop. When choice is null every radio button is unticked. If the click
            // leaves the form open, closing it ends the loop.
            form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
            {
                foreach (RadioButton r in Ctl<Panel>(form, "pApproveResult").Controls)
                {
                    r.Checked = r.Text == choice;
                }
                Ctl<TextBox>(form, "txtApproveRemark").Text = choice + "：" + user;
                TestEnv.Click(form, "btnApprove_Click");
                if (form.Visible)
                {
                    form.Close();
                }
            }));
            // As asserted below, this gives OK after a stored approval, Cancel when no result was
            // ticked, and Abort when the user may not approve.
            return form.Approve();
        }

        private static DataTable Approvals(string wf, string bill)
        {
            return Rows("Workflow_Approval", " and WorkflowCode='" + wf + "' and BillCode='" + bill + "'", " order by Id");
        }

        [Fact]
        public void BillIsApprovedByOneUserAndRejectedByTheNext()
        {
            TestEnv.Init();
            string user2 = TestEnv.Unique("u");
            Insert("SYS_ADMIN", "Account", user2, "Password", GenericHelp.md5("123456"), "Real_Name", "李四");
            // admin approves node 1 and user2 approves node 2.
            string wf = Workflow(1, "admin", 2, user2), bill = TestEnv.Unique("Q");
            Insert("QualityInspectionStandardInfo", "ISCode", bill, "ISName", "电芯来料", "Status", "Normal");
            Insert("Workflow_Function", "FunctionCode", "QCRule_Details_frm", "FunctionName", "质检标准", "WorkflowCode", wf);
            var billForm = Main_form.BillForm(wf, bill);
            Assert.Equal(bill, Assert.IsType<QCRule_Details_frm>(billForm).ISCode);
            // The exception text names the bill code that could not be found.
            Assert.Equal("质检标准编码" + bill + "X不存在", Assert.ThrowsAny<Exception>(() => Main_form.BillForm(wf, bill + "X")).Message);

            // An approval with no result ticked returns Cancel and writes no row.
            Assert.Equal(DialogResult.Cancel, Approve(wf, bill, "admin", null, billForm));
            Assert.Equal("请选择审批结果", TestEnv.Messages.Last());
            Assert.Equal(0, Approvals(wf, bill).Rows.Count);
            Assert.Equal(DialogResult.OK, Approve(wf, bill, "admin", "同意", Main_form.BillForm(wf, bill)));
            Assert.Equal(DialogResult.OK, Approve(wf, bill, user2, "不同意"));
            Assert.Equal("审批成功", TestEnv.Messages.Last());
            var rows = Approvals(wf, bill).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r["ApproverId"], r["NodeNumber"], r["RejectTimes"], r["IsApproved"], r["ApproveResult"], r["IsReject"], r["ApproveTime"] is DateTime));
            // Each row reads approver|node|RejectTimes|IsApproved|ApproveResult|IsReject|has time.
            // The reject at node 2 keeps the first two rows as they are and adds a fresh
            // unapproved row for each node with RejectTimes 1, which restarts the flow.
            Assert.Equal(new[]
            {
                "admin|1|0|True|同意|False|True", user2 + "|2|0|True|不同意|True|True",
                "admin|1|1|False||False|False", user2 + "|2|1|False||False|False"
            }, rows);
        }

        [Fact]
        public void OnlyTheApproversOfTheLowestPendingNodeMayApprove()
        {
            TestEnv.Init();
            // Node 1 has approvers a1 and a2, and node 2 has a2. The sequence checks: an outsider
            // is refused, a repeat signature is refused, a1 is refused on node 2, and a2 is
            // refused once all nodes are done.
            string wf = Workflow(1, "a1", 1, "a2", 2, "a2"), bill = TestEnv.Unique("B");
            Assert.Equal(DialogResult.Abort, Approve(wf, bill, "x9", "同意"));
            Assert.Equal("您不是审批人，不允许审批", TestEnv.Messages.Last());
            Assert.Equal(DialogResult.OK, Approve(wf, bill, "a1", "同意"));
            // a1 has signed node 1, which still waits for a2
            Assert.Equal(DialogResult.Abort, Approve(wf, bill, "a1", "同意"));
            Assert.Equal("您已审批，不允许再次审批", TestEnv.Messages.Last());
            Assert.Equal(DialogResult.OK, Approve(wf, bill, "a2", "同意"));
            Assert.Equal(DialogResult.Abort, Approve(wf, bill, "a1", "同意"));
            Assert.Equal("您不是当前审批环节的审批人，不允许审批", TestEnv.Messages.Last());
            Assert.Equal(DialogResult.OK, Approve(wf, bill, "a2", "同意"));
            Assert.Equal(DialogResult.Abort, Approve(wf, bill, "a2", "同意"));
            Assert.Equal("流程已审批完成，不能重复发起审批", TestEnv.Messages.Last());
            // After the last signature, every row of this bill is marked approved.
            Assert.All(Approvals(wf, bill).Rows.Cast<DataRow>(), r => Assert.True((bool)r["IsApproved"]));
        }

        /// <summary>
        /// A plan result with steps (device, result) on D1 压机 and D2 焊机; returns its id.
        /// </summary>
        private static int Plan(params string[] steps)
        {
            foreach (string device in new[] { "D1", "D2" })
            {
                // A device is inserted only when it is missing, so later runs reuse D1 and D2.
                if (Rows("Device_Main", " and Device_Code='" + device + "'").Rows.Count == 0)
                {
                    Insert("Device_Main", "Device_Code", device, "Device_Name", device == "D1" ? "压机" : "焊机");
                }
            }
            int id = Insert("Device_Plan_Result", "PlanCode", TestEnv.Unique("R"), "PlanName", "月保养", "PlanExecutor", "张三");
            for (int i = 0; i < steps.Length; i += 2)
            {
                // Sn counts the pairs from 1; for example, i = 4 gives Sn 3.
                Insert("Device_Plan_Result_Detail", "ResultId", id.ToString(), "Device_Code", steps[i], "Sn", (i / 2 + 1).ToString(),
                    "StepType", "检查", "SopContent", "步骤" + i, "SopDetailResult", steps[i + 1]);
            }
            return id;
        }

        [Fact]
        public void PlanResultIsEnteredForTwoDevices()
        {
            TestEnv.Init();
            // D1 has a blank step and an OK step, and D2 has an NG step.
            int id = Plan("D1", "", "D1", "OK", "D2", "NG");
            var form = new DevicePlanResultDetail_frm("", id, RightKey.Edit);
            form.Show();
            var tabs = Ctl<TabControl>(form, "tabControl_Result").TabPages.Cast<TabPage>().ToList();
            Assert.Equal(new[] { "D1(压机)-OK", "D2(焊机)" }, tabs.Select(t => t.Text));
            // The grid is bound to the detail objects, so setting their properties feeds the save
            // without typing into cells.
            var d2 = (BindingList<Device_Plan_Result_Detail>)tabs[1].Controls.OfType<DataGridView>().First().DataSource;
            d2[0].SopDetailResult = "OK";
            d2[0].SopResultRemark = "焊头已更换";
            d2[0].Images = "ftp://127.0.0.1:2199/a.png";
            Ctl<ComboBox>(form, "CB_Result").SelectedValue = "OK";
            Ctl<TextBox>(form, "T_ResultMemo").Text = "完成";
            TestEnv.Click(form, "btn_confirm_Click");
            Assert.Equal("保存成功!", TestEnv.Messages.Last());
            DataRow main = Rows("Device_Plan_Result", " and Id=" + id).Rows[0];
            Assert.Equal(new object[] { "OK", "完成" }, new[] { main["Result"], main["ResultMemo"] });
            Assert.True(main["ModifyTime"] is DateTime);
            var details = Rows("Device_Plan_Result_Detail", " and ResultId=" + id, " order by Id").Rows.Cast<DataRow>()
                .Select(r => r["SopDetailResult"] + "|" + r["SopResultRemark"] + "|" + r["Images"]);
            // In Id order the rows are D1 blank, D1 OK and D2, and all three end as OK. Only the
            // edited D2 row carries the remark and the image.
            Assert.Equal(new[] { "OK||", "OK||", "OK|焊头已更换|ftp://127.0.0.1:2199/a.png" }, details);

            // Plan() without steps gives a header with no details, which the save refuses.
            var empty = new DevicePlanResultDetail_frm("", Plan(), RightKey.Edit);
            empty.Show();
            TestEnv.Click(empty, "btn_confirm_Click");
            Assert.Equal("明细数据为空，保存失败！", TestEnv.Messages.Last());
            empty.Close();
        }

        [Fact]
        public void ResultHeaderIsRolledBackWhenTheDetailsFail()
        {
            TestEnv.Init();
            int id = Plan("D1", "NG");
            var form = new DevicePlanResultDetail_frm("", id, RightKey.Edit);
            var main = new Device_Plan_Result { Id = id, Result = "OK", ResultMemo = "不应保存" };
            // The null detail makes the detail write throw after the header values have been
            // given.
            var details = new List<Device_Plan_Result_Detail> { null };
            Assert.ThrowsAny<Exception>(() => TestEnv.Call(form, "edit", main, details));
            DataRow row = Rows("Device_Plan_Result", " and Id=" + id).Rows[0];
            // The header keeps NULL Result and ModifyTime, so the header and the details are saved
            // together or not at all.
            Assert.Equal(DBNull.Value, row["Result"]);
            Assert.Equal(DBNull.Value, row["ModifyTime"]);

            // a save that the database refuses is reported and can be tried again
            form.Show();
            // The private FreeSql instance is replaced by one that points at an unreachable port
            // with a two-second connect timeout, so the save fails while connecting.
            typeof(DevicePlanResultDetail_frm).GetField("_freeSql", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form,
                new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.SqlServer, "Data Source=127.0.0.1,1;Connect Timeout=2;User ID=sa;Password=x").Build());
            TestEnv.Click(form, "btn_confirm_Click");
            Assert.StartsWith("保存失败", TestEnv.Messages.Last());
            // The confirm button is enabled again after the failure, so the user can retry the
            // save.
            Assert.True(Ctl<Button>(form, "btn_confirm").Enabled);
            form.Close();
        }
    }
}
