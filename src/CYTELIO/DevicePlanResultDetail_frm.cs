/*
 * Loads one device plan result by id, splits its detail rows into one tab per device code with an
 * editable grid, and saves the header's result fields and every detail row in one transaction. The
 * constructor sets the id and mode, then Load runs init before the mode switch adjusts the title
 * and enabled state. Grids are bound to BindingLists over the same objects held in _main.Details,
 * so edits reach the save path through each grid's DataSource. Saving checks the details, rebuilds
 * the header from groupBox1, collects every grid's rows, and writes them.
 */
using CYTELIO.Common;
using CYTELIO.Func.FreesqlDB;
using Models.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class DevicePlanResultDetail_frm : _public_Form
    {

        /// <summary>
        /// One shared FreeSql instance serves the loads and the save transaction.
        /// </summary>
        private IFreeSql _freeSql = FreesqlDBFunc.SqlService;
        /// <summary>
        /// Null with the type-only constructor: init loads nothing, so no tabs exist, and
        /// checkInput then stops any save with the empty-details message.
        /// </summary>
        private int? _edit_id;
        private string _type;
        /// <summary>
        /// Create is the default and leaves the designed control states untouched.
        /// </summary>
        private RightKey _rightKey = RightKey.Create;
        /// <summary>
        /// Display model filled at load, holding the details grouped by device.
        /// </summary>
        private Device_Plan_ResultDto _main;
        /// <summary>
        /// Entity rebuilt from the header controls at save time, unlike _main.
        /// </summary>
        private Device_Plan_Result _Main;
        /// <summary>
        /// Flat list of detail rows taken from every tab's grid at save time.
        /// </summary>
        private List<Device_Plan_Result_Detail> _details;
        public bool isShow = false;
        #region
        /// <summary>
        /// Raised after edit returns without an exception.
        /// </summary>
        public event Refresh myRefresh;
        public delegate void Refresh();
        #endregion
        public DevicePlanResultDetail_frm(string type)
        {
            InitializeComponent();
            _type = type;
        }

        public DevicePlanResultDetail_frm(string type, int edit_id, RightKey key)
            : this(type)
        {
            _edit_id = edit_id;
            _rightKey = key;
        }

        private void DevicePlanResultDetail_frm_Load(object sender, EventArgs e)
        {
            // Data is loaded first, then the mode sets the title and may disable the header or
            // hide the save button.
            init();
            ChangeControlEnableByRightKey();
        }
        private void init()
        {
            // The empty first entry lets an unset result show as blank; SelectedIndex -1 clears
            // the selection until values are pushed in.
            var source = new[]
            {
                new { Key = "", Value = "" },
                new { Key = "OK", Value = "OK" },
                new { Key = "NG", Value = "NG" },
            };
            CB_Result.DataSource = source;
            CB_Result.DisplayMember = "Value";
            CB_Result.ValueMember = "Key";
            CB_Result.SelectedIndex = -1;
            if (_edit_id != null)
            {
                _main = _freeSql.Select<Device_Plan_Result>()
               .Where(a => a.Id == _edit_id)
               .ToOne(t => new Device_Plan_ResultDto());
                // Details are read first so that devices can be fetched in one query restricted to
                // the codes that appear.
                var dr = _freeSql.Select<Device_Plan_Result_Detail>().Where(t => t.ResultId == _edit_id).ToList();
                var deviceCodes = dr.Select(d => d.Device_Code).Distinct();
                var devices = _freeSql.Select<Device_Main>().Where(d => deviceCodes.Contains(d.Device_Code)).ToList();
                foreach (var item in dr)
                {
                    // A detail whose code matches no device gets a null name.
                    item.Device_Name = devices.FirstOrDefault(d => d.Device_Code == item.Device_Code)?.Device_Name;
                    // A null or empty result is shown as "OK", which also counts toward the tab's
                    // OK suffix.
                    item.SopDetailResult = string.IsNullOrEmpty(item.SopDetailResult) ? ("OK") : item.SopDetailResult;
                }
                // Rows with codes A, A, B form two groups, giving one tab for A with two rows and
                // one for B with one row.
                var deviceDetails = dr.GroupBy(t => t.Device_Code).ToList();
                _main.Details = deviceDetails.Select(g => new Device_Plan_Result_DetailDto
                {
                    Device_Code = g.Key,
                    Device_Name = devices.FirstOrDefault(d => d.Device_Code == g.Key)?.Device_Name,
                    Details = g.ToList()
                }).ToList();
                DgvHelper.SetValueToControls(_main, this.groupBox1);
                InitTabControlWithDevicePlanResult();
            }
        }
        /// <summary>
        /// Clearing first means a repeat call rebuilds the tabs instead of adding duplicates.
        /// </summary>
        public void InitTabControlWithDevicePlanResult()
        {
            Dictionary<string, string> dicColumns = new Dictionary<string, string>
                {
                { "Sn","序号"},
                { "StepType","步骤类型" },
                { "SopContent","操作内容" },
                { "SopRemark","操作备忘" },
                { "SopDetailResult","操作结果" },
                { "SopResultRemark","操作结果说明"},
                { "Images","附录图片"},
                };
            // 清空现有的 TabControl 和子控件
            tabControl_Result.TabPages.Clear();

            // 绑定数据到 TabControl
            if (_main?.Details == null)
                return;
            foreach (var deviceDetail in _main.Details)
            {
                var tabPage = new TabPage
                {
                    Text = $"{deviceDetail.Device_Code}({deviceDetail.Device_Name})" // Tab 标题
                };
                // All returns true on an empty group, so a device with no rows would also get the
                // suffix.
                if (deviceDetail.Details.All(t => t.SopDetailResult == "OK"))
                {
                    tabPage.Text = $"{deviceDetail.Device_Code}({deviceDetail.Device_Name})-{"OK"}";
                }
                // With AutoGenerateColumns off, only the columns in dicColumns appear.
                var dgv = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    AutoGenerateColumns = false,  // 禁止自动生成列
                    AllowUserToAddRows = false,
                    RowHeadersVisible = false,
                };
                // 添加列
                foreach (var item in dicColumns)
                {
                    // The result column gets a fixed OK/NG list; it and the remark column differ
                    // from the rest in the last flag passed to DgvHelper.
                    switch (item.Key)
                    {
                        case "SopDetailResult":
                            DgvHelper.AddListCombCol<string>(dgv, item.Key, item.Value, new List<string> { "OK", "NG" }, false);
                            break;
                        case "SopResultRemark":
                            DgvHelper.AddTextCol(dgv, item.Key, item.Value, false);
                            break;
                        default:
                            DgvHelper.AddTextCol(dgv, item.Key, item.Value, true);
                            break;
                    }
                }
                // Recomputes this tab's suffix whenever a result cell changes; the closure
                // captures this tab and device group.
                dgv.CellValueChanged += (o, e) =>
                {
                    if (e.ColumnIndex == dgv.Columns["SopDetailResult"].Index && e.RowIndex >= 0)
                    {
                        // DataSource is set further down before any user edit can fire this, so
                        // the cast finds the list.
                        var bindingList = dgv.DataSource as BindingList<Device_Plan_Result_Detail>;
                        if (bindingList.All(t => t.SopDetailResult == "OK"))
                        {
                            tabPage.Text = $"{deviceDetail.Device_Code}({deviceDetail.Device_Name})-{"OK"}";
                        }
                        else
                        {
                            tabPage.Text = $"{deviceDetail.Device_Code}({deviceDetail.Device_Name})";
                        }
                    }
                };
                // Non-null Images cells are drawn blue and underlined to mark them as clickable.
                dgv.CellFormatting += (o, e) =>
                {
                    if (dgv.Columns[e.ColumnIndex].Name == "Images" && e.Value != null)
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                        e.CellStyle.Font = new Font(dgv.Font, FontStyle.Underline);
                    }
                };
                // Clicking an Images cell opens the image manager with the row's entries split on
                // ';', then writes the returned list back joined with ';'.
                dgv.CellMouseClick += (o, e) =>
                 {
                     if (e.RowIndex >= 0 && dgv.Columns[e.ColumnIndex].Name == "Images")
                     {
                         var sourceData = dgv.Rows[e.RowIndex].DataBoundItem as Device_Plan_Result_Detail;
                         // Empty entries are dropped, so three entries with an empty middle give
                         // two files; each entry must be an absolute URI or the Uri constructor
                         // throws.
                         var files = sourceData.Images?.Split(';').Where(t => !t.IsNull()).Select(i =>
                         {
                             return new FileForPicView { FileUrl = i, FileName = System.IO.Path.GetFileName(new Uri(i).AbsolutePath) };
                         }).ToList() ?? new List<FileForPicView>();
                         using var imageManage_Frm = new ImageManage_frm();
                         imageManage_Frm.files = files;
                         imageManage_Frm.ShowDialog();
                         // 保存修改
                         sourceData.Images = string.Join(";", imageManage_Frm.files.Select(t => t.FileUrl));
                         dgv.EndEdit();
                         dgv.Refresh();
                     }
                 };
                // The BindingList wraps deviceDetail.Details, so grid edits change the objects
                // that getBindDetails later reads.
                dgv.DataSource = new BindingList<Device_Plan_Result_Detail>(deviceDetail.Details);
                tabPage.Controls.Add(dgv);
                tabControl_Result.TabPages.Add(tabPage);
            }
        }
        private void ChangeControlEnableByRightKey()
        {
            // Create needs no change.
            switch (_rightKey)
            {
                case RightKey.Create:
                    break;
                case RightKey.Edit:
                    RightKeyEdit();
                    break;
                case RightKey.View:
                    RightKeyView();
                    break;
            }

        }

        /// <summary>
        /// 编辑时的控件处理
        /// </summary>
        private void RightKeyEdit()
        {
            this.Text = "结果录入";
        }

        /// <summary>
        /// 查看时的控件处理
        /// </summary>
        private void RightKeyView()
        {
            SetControlsReadOnly();
            this.Text = "查看结果详情";
        }

        /// <summary>
        /// 将控件设为只读
        /// </summary>
        private void SetControlsReadOnly()
        {
            // Viewing disables the header fields and hides the save area.
            groupBox1.Enabled = false;
            groupBox3.Visible = false;
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // An empty result from checkInput means there are no tabs or every grid is empty.
            if (checkInput() == false) { return; }
            // Re-enabled in confirm after success or in the catch after failure.
            btn_confirm.Enabled = false;////保存按钮禁用，防止待会重复
            _Main = getBindDic();
            _details=getBindDetails();
            try
            {
                confirm();
            }
            catch (Exception ex)
            {
                // A failed save is rolled back; the button comes back so that the user can retry.
                btn_confirm.Enabled = true;
                GenericHelp.msgbox("保存失败：" + ex.Message);
            }
        }

        private void confirm()
        {
            // edit closes the form before the refresh event fires and the code box is updated.
            edit(_Main,_details);
            myRefresh?.Invoke();
            T_PlanCode.Text= _Main.PlanCode;
            btn_confirm.Enabled = true;
        }

        private Device_Plan_Result getBindDic()
        {
            // The header is read back from groupBox1 and keyed with the edit id, 0 if none.
            var main = DgvHelper.GetItemFromControls<Device_Plan_Result>(groupBox1);
            main.Id = _edit_id.GetValueOrDefault();
            return main;
        }
        private List<Device_Plan_Result_Detail> getBindDetails()
        {
            // Collects every grid from every tab, in tab order.
            var dataGridViews = tabControl_Result.TabPages
                .Cast<TabPage>()
                .SelectMany(tab => tab.Controls.OfType<DataGridView>())
                .ToList();
            var pagedata = new List<Device_Plan_Result_Detail>();
            foreach (var dgv in dataGridViews)
            {
                // Each DataSource is the BindingList set when the tab was built.
                var bindingList = (BindingList<Device_Plan_Result_Detail>)dgv.DataSource;
                pagedata.AddRange(bindingList.ToList());
            }
            var details = pagedata;
            return details;

        }


        private bool checkInput()
        {

            // Reads the grids a first time for validation; the click handler reads them again.
            var details = getBindDetails();
            if (!details.Any())
            {
                GenericHelp.msgbox("明细数据为空，保存失败！");
                return false;
            }
            return true;
        }
        private void edit(Device_Plan_Result Main, List<Device_Plan_Result_Detail> details)
        {
            Main.ModifyTime = DateTime.Now;
            // The header update touches only ModifyTime, Result and ResultMemo; the detail update
            // writes all columns of each row, matched by entity key.
            _freeSql.Transaction(() =>
            {
                var olds = _freeSql.Select<Device_Plan_Result>().Where(f => f.Id == _edit_id).ToList();
                var row = _freeSql.Update<Device_Plan_Result>().SetSource(Main)
                .UpdateColumns(a => new { a.ModifyTime, a.Result, a.ResultMemo })
                .ExecuteAffrows();
                foreach (var item in details)
                {
                    // Every detail row is tied to the edited result id before the update.
                    item.ResultId = _edit_id.GetValueOrDefault();
                }
                var row1 = _freeSql.Update<Device_Plan_Result_Detail>().SetSource(details).ExecuteAffrows();
            });
            // Reached only if the transaction returned; an exception skips the message and close
            // and reaches the click handler's catch.
            GenericHelp.msgbox("保存成功!");
            this.Close();
        }
    }
}
