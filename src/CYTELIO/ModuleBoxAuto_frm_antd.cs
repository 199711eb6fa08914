/*
 * Drives one packing station: on load it reads the line's running work order, finds this PC's
 * registration and process, and builds a grid in which each row is one collection of one item.
 * Barcodes from a serial scanner fill the code rows in order, while readings raised through
 * DelegateHelper fill the matching reading rows and are judged against the process standard. Both
 * paths hop onto the UI thread with BeginInvoke, so items and item_dt are only changed there and
 * stay index-aligned. When every row is OK the pass label shows; confirm clears values for the
 * next box, and closing unhooks the events and closes the opened devices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYTELIO.DeviceHelper;
using CYTELIO.Forms.esop.Page;
using CYTELIO.Func.FreesqlDB;
using CYTELIO.Models;
using CYTELIO.Models.EnumModel;
using Model;
using Models.Model;
namespace CYTELIO
{
    public partial class ModuleBoxAuto_frm_antd : _public_Form
    {
        /// <summary>
        /// Shared by AddLog and the collapsible log panel, which reloads from it.
        /// </summary>
        InfoLog infoLog = new InfoLog();
        /// <summary>
        /// 当前工单：Line_No 上生产中的 Production_Info
        /// </summary>
        Dictionary<string, string> production = new Dictionary<string, string>();
        /// <summary>
        /// 表格第 i 行采集 items[i]（采集数量为 n 的项占 n 行）
        /// </summary>
        DataTable item_dt = new DataTable();
        /// <summary>
        /// Parallel to item_dt rows: items[i] is the setting behind row i, so an item collected n
        /// times appears n times here.
        /// </summary>
        List<product_Info_set_list> items = new List<product_Info_set_list>();
        /// <summary>
        /// Standards for the chosen workmanship version and this process, looked up by CodeType; it
        /// stays empty when no workmanship exists, and then every reading judges OK.
        /// </summary>
        List<Workmanship_Process_StandardDetailInfo> standards = new List<Workmanship_Process_StandardDetailInfo>();
        /// <summary>
        /// Close actions of the devices opened in StartDevices, run in order when the form closes.
        /// </summary>
        List<Action> device_close = new List<Action>();
        SerialPort scanPort;
        /// <summary>
        /// Scanner text not yet ended by CR or LF, carried over to the next DataReceived event.
        /// </summary>
        string scanBuffer = "";
        /// <summary>
        /// Barcodes accepted since the form opened; startTime, set at construction, is the base of
        /// the hourly average.
        /// </summary>
        int scanNum = 0;
        DateTime startTime = DateTime.Now;

        public ModuleBoxAuto_frm_antd()
        {
            InitializeComponent();
        }

        private void ModuleBoxAuto_frm_antd_Load(object sender, EventArgs e)
        {
            table_right_top.ContextMenuStrip = contextMenuStrip1;
            label2.Text = "";
            LB_ACCOUNT.Text = GenericHelp.UserCode;
            LB_REAL_NAME.Text = GenericHelp.UserName;
            LB_SNO.Text = GenericHelp.UserItem.TryGetValue("SNO", out string sno) ? sno : "";
            LB_DEP_NAME.Text = GenericHelp.UserItem.TryGetValue("DEP_NAME", out string dep) ? dep : "";

            // With no running order the error is shown but loading continues, so every field reads
            // as an empty string and productCode is "".
            production = GenericHelp.GetProduction();
            if (production.Count == 0)
            {
                Tip("产线" + GenericHelp.get_cfg_value("Line_No") + "没有生产中的工单", true);
            }
            string productCode = Production("ProductCode");
            LB_Production_Code.Text = Production("Production_Code");
            LB_BatchCode.Text = Production("BatchCode");
            LB_ProductionPlan_Code.Text = Production("ProductionPlan_Code");
            LB_ProductName.Text = Production("ProductName");
            LB_ProductCode.Text = productCode;
            LB_ModelName.Text = Production("modelname");
            LB_ModelCode.Text = Production("modelcode");
            LB_Production_Qty.Text = Production("Production_Qty");
            LB_Production_Time.Text = Production("Production_Time");
            // All versions are fetched and the highest Version is picked in memory; null when the
            // product has none, leaving the labels blank and standards empty.
            Workmanship workmanship = FreesqlDBFunc.SqlService.Select<Workmanship>().Where(t => t.ProductCode == productCode).ToList()
                .OrderByDescending(t => t.Version).FirstOrDefault();
            LB_WorkmanshipCode.Text = workmanship?.WorkmanshipCode ?? "";
            LB_WorkmanshipVersion.Text = workmanship?.Version.ToString() ?? "";

            // Without a registered PC the load stops here: no rows are bound, no events are hooked
            // and no devices are started.
            DataRow pc = FindPc();
            if (pc == null)
            {
                Tip("本机IP没有登记为ESOP电脑，请在SOP客户端电脑设置中添加", true);
                return;
            }
            LB_TYPES.Text = pc["Process_Name"].ToString();
            // A station with no process gives DBNull, mapped to 0, so items whose Types is 0 are
            // loaded.
            int processId = pc["PROCESS_ID"] == DBNull.Value ? 0 : Convert.ToInt32(pc["PROCESS_ID"]);
            BindItems(productCode, processId, workmanship);

            // Subscribed before StartDevices so a reading raised while devices come up already has
            // a handler; both are removed in FormClosing.
            DelegateHelper.Instance.EventUpdateTestValue += UpdateTestValue;
            DelegateHelper.Instance.EventSetImagePath += SetImagePath;
            StartDevices(pc["id"].ToString());
            WebSocketHelper.Instance.WebSocketInit(pc["PC_Code"].ToString());
        }

        /// <summary>
        /// A missing key gives "" so labels never receive null.
        /// </summary>
        private string Production(string key)
        {
            return production.TryGetValue(key, out string value) ? value : "";
        }

        /// <summary>
        /// 本机：SOP_PC_Info 中 IP 是本机某块网卡（含回环 127.0.0.1）IPv4 地址的电脑，有多行时取最后登记的
        /// </summary>
        public static DataRow FindPc()
        {
            // Only IPv4 unicast addresses of all interfaces are compared; IPv6 addresses are
            // ignored.
            List<string> ips = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Select(a => a.Address.ToString()).ToList();
            DataTable dt = new PublicModelTables("SOP_PC_Info").get_sql_list(@"select sp.*,s.PROCESS_ID,p.Process_Name from SOP_PC_Info sp
                        left join STATION s on s.id=sp.station_ID
                        left join Process p on p.ID=s.PROCESS_ID
                        order by sp.id desc");
            // Rows come ordered by id descending, so the first match is the newest registration;
            // the stored IP is trimmed before comparing.
            return dt.Rows.Cast<DataRow>().FirstOrDefault(r => ips.Contains(r["IP"].ToString().Trim()));
        }

        /// <summary>
        /// 本产品本工序的采集项（product_Info_set_list，按排序）和工艺标准（Workmanship_Process_StandardDetailInfo）
        /// </summary>
        private void BindItems(string productCode, int processId, Workmanship workmanship)
        {
            if (workmanship != null)
            {
                standards = FreesqlDBFunc.SqlService.Select<Workmanship_Process_StandardDetailInfo>()
                    .Where(t => t.WorkmanshipCode == workmanship.WorkmanshipCode && t.Version == workmanship.Version && t.ProcessID == processId).ToList();
            }
            // Maps CodeType to a display name; a code missing from the dictionary is shown as is.
            List<SYS_DIC> dic = CacheHelper.GetDic("ESOPAttribute", "", "");
            // A fresh table each bind, with columns serial, item, standard, value and result.
            item_dt = new DataTable();
            foreach (string col in new[] { "序号", "采集项", "标准", "采集值", "结果" })
            {
                item_dt.Columns.Add(col);
            }
            items.Clear();
            foreach (product_Info_set_list item in FreesqlDBFunc.SqlService.Select<product_Info_set_list>()
                .Where(t => t.ProductCode == productCode && t.Types == processId).ToList().OrderBy(t => t.sort))
            {
                string name = dic.FirstOrDefault(d => d.Value == item.CodeType)?.Name ?? item.CodeType;
                // item.value is the collection count; a non-numeric value or one of 1 or less
                // gives a single row with the plain name. Example: count 3 for item A yields rows
                // A1, A2, A3, all pointing at the same item.
                int.TryParse(item.value, out int count);
                Workmanship_Process_StandardDetailInfo std = standards.FirstOrDefault(s => s.CodeType == item.CodeType);
                // Code items show the required length, reading items the text standard, else
                // "Min~Max", and empty when there is no standard.
                string standard = CodeLength(item) > 0 ? "长度" + item.Length
                    : std == null ? "" : !string.IsNullOrEmpty(std.TextValue) ? std.TextValue : std.MinValue + "~" + std.MaxValue;
                for (int i = 1; i <= Math.Max(count, 1); i++)
                {
                    items.Add(item);
                    // After Add, items.Count is the 1-based row number, keeping the serial column
                    // equal to index + 1.
                    item_dt.Rows.Add(items.Count, count > 1 ? name + i : name, standard, "", "");
                }
            }
            table_right_top.DataSource = item_dt;
        }

        /// <summary>
        /// 长度大于 0 的项采集条码，其余的项采集设备读数
        /// </summary>
        private static int CodeLength(product_Info_set_list item)
        {
            // An empty or non-numeric Length parses to 0, which makes the item a reading item.
            int.TryParse(item.Length, out int length);
            return length;
        }

        /// <summary>
        /// 下一个还没有值的行：codeType 为 null 时找采集条码的行，否则找采集该读数的行
        /// </summary>
        private int NextRow(string codeType)
        {
            // Searches top down so rows fill in grid order; a row that already holds a value is
            // skipped even if it is NG, and -1 means all matching rows are filled.
            for (int i = 0; i < items.Count; i++)
            {
                bool takesCode = CodeLength(items[i]) > 0;
                if (item_dt.Rows[i]["采集值"].ToString() == "" && (codeType == null ? takesCode : !takesCode && items[i].CodeType == codeType))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 读数判定：工艺标准有文本值时须相同，否则数值须在上下限内；没有标准的项为 OK
        /// </summary>
        private string Judge(product_Info_set_list item, string value)
        {
            Workmanship_Process_StandardDetailInfo std = standards.FirstOrDefault(s => s.CodeType == item.CodeType);
            if (std == null)
            {
                return "OK";
            }
            if (!string.IsNullOrEmpty(std.TextValue))
            {
                return value == std.TextValue ? "OK" : "NG";
            }
            // Only the leading number is used, so "12.5V" gives 12.5; a value not starting with a
            // number is NG.
            Match m = Regex.Match(value, @"^[-+]?\d+(\.\d+)?([eE][-+]?\d+)?");
            if (!m.Success)
            {
                return "NG";
            }
            // Invariant culture keeps "." as the decimal separator whatever the PC's locale.
            double v = double.Parse(m.Value, CultureInfo.InvariantCulture);
            // A null limit leaves that side open. Example: Min 10, Max null and "12.5V" give 12.5
            // ≥ 10, so OK.
            return (std.MinValue == null || v >= std.MinValue) && (std.MaxValue == null || v <= std.MaxValue) ? "OK" : "NG";
        }

        private void CheckPass()
        {
            // An empty grid never shows pass, and any row with a blank result blocks it.
            LB_Pass.Visible = item_dt.Rows.Count > 0 && item_dt.Rows.Cast<DataRow>().All(r => r["结果"].ToString() == "OK");
        }

        /// <summary>
        /// 扫码：条码进下一个采集条码的行，按采集项检查长度和重复；本箱条码采集完成后启动测试设备
        /// </summary>
        private void ScanCode(string code)
        {
            int i = NextRow(null);
            if (i < 0)
            {
                Tip("本箱条码已采集完成，请确认后再扫描：" + code, true);
                return;
            }
            int length = CodeLength(items[i]);
            // The code must match the configured length exactly; a rejected code leaves the row
            // empty for the next scan.
            if (code.Length != length)
            {
                Tip("条码长度不符：" + code + "，应为" + length + "位", true);
                return;
            }
            // Only when IsRepeat is 1, the code is compared with the values in every row, not just
            // this item's.
            if (items[i].IsRepeat == 1 && item_dt.Rows.Cast<DataRow>().Any(r => r["采集值"].ToString() == code))
            {
                Tip("条码重复：" + code, true);
                return;
            }
            item_dt.Rows[i]["采集值"] = code;
            // Barcode rows are OK as soon as they pass the length and repeat checks.
            item_dt.Rows[i]["结果"] = "OK";
            scanNum++;
            L_ScanNum.Text = scanNum.ToString();
            // Elapsed time under one hour counts as one hour, so the first hour shows the raw
            // count. Example: 30 codes after 2.5 hours gives 30 / 2.5 = 12.
            L_Average.Text = Math.Round(scanNum / Math.Max((DateTime.Now - startTime).TotalHours, 1), 1).ToString();
            Tip(item_dt.Rows[i]["采集项"] + "：" + code, false);
            // Raised once, when the last code row is filled.
            if (NextRow(null) < 0)
            {
                DelegateHelper.Instance.OnEventScanEnd();
            }
            CheckPass();
        }

        private void ScanPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port's thread. Splitting on CR and LF leaves the unterminated
            // tail as the last element, which is kept. Example: "AB\r\nCD" gives ["AB", "", "CD"];
            // "AB" is scanned, the blank skipped and "CD" kept.
            scanBuffer += ((SerialPort)sender).ReadExisting();
            string[] lines = scanBuffer.Split('\r', '\n');
            scanBuffer = lines[lines.Length - 1];
            foreach (string code in lines.Take(lines.Length - 1).Where(c => c.Trim() != ""))
            {
                // The grid may only be touched on the UI thread, so each complete code is queued
                // there.
                BeginInvoke((Action)(() => ScanCode(code.Trim())));
            }
        }

        /// <summary>
        /// 设备线程发来读数，数组随后会被设备改写，先取出再交给界面线程
        /// </summary>
        private void UpdateTestValue(string[] values)
        {
            string name = values[0], value = values[1];
            // BeginInvoke needs a window handle, so readings arriving before it exists are
            // dropped.
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() => SetTestValue(name, value)));
            }
        }

        private void SetTestValue(string name, string value)
        {
            // values[0] is matched against CodeType; a reading with no empty matching row is
            // discarded without a message.
            int i = NextRow(name);
            if (i >= 0)
            {
                item_dt.Rows[i]["采集值"] = value;
                item_dt.Rows[i]["结果"] = Judge(items[i], value);
                // NG readings go to the log as errors.
                AddLog(item_dt.Rows[i]["采集项"] + "：" + value + " " + item_dt.Rows[i]["结果"], item_dt.Rows[i]["结果"].ToString() == "NG");
                CheckPass();
            }
        }

        private void SetImagePath(int index, string path)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() =>
                {
                    // Index 1 clears the browser to a blank page; any other index opens the given
                    // path.
                    AddLog(index == 1 ? "SOP已清除" : "打开SOP：" + path, false);
                    webBrowser1.Navigate(index == 1 ? "about:blank" : path);
                }));
            }
        }

        /// <summary>
        /// 本机的设备（SOP_PC_Detail）：扫码枪、扭力枪、气密性测试仪走串口或网口，测试仪为绝缘耐压测试仪
        /// </summary>
        private void StartDevices(string pcId)
        {
            foreach (DataRow port in Sop_Pc_Dtail.GetPorts(pcId).Rows)
            {
                string name = port["device_name"].ToString();
                string address = port["address"].ToString();
                int.TryParse(port["port"].ToString(), out int number);
                try
                {
                    // device_type is compared with ModelType values and with the tester constant.
                    switch (Convert.ToInt32(port["device_type"]))
                    {
                        case (int)ModelType.扫码枪:
                            // SerialPort takes the port name and baud rate, so for the scanner
                            // address is the port name and number the baud rate.
                            scanPort = new SerialPort(address, number);
                            scanPort.DataReceived += ScanPort_DataReceived;
                            scanPort.Open();
                            SerialPortDeviceMain.PollOnMono(scanPort, ScanPort_DataReceived);
                            break;
                        case (int)ModelType.扭力枪:
                            QilisuTwistSocketDevice qilisu = new QilisuTwistSocketDevice(name, address, number);
                            // Close is registered before Init, so a device that fails in Init is
                            // still closed when the form closes.
                            device_close.Add(() => qilisu.Close());
                            qilisu.Init();
                            break;
                        case (int)ModelType.气密性测试仪:
                            HairuisiAirTightSerialPortDevice hairuisi = new HairuisiAirTightSerialPortDevice(name, address, number);
                            device_close.Add(hairuisi.Close);
                            hairuisi.Open();
                            break;
                        case Sop_Pc_Dtail.TesterType:
                            KikusuiTos93SocketDevice kikusui = new KikusuiTos93SocketDevice(name, address, number);
                            device_close.Add(() => kikusui.Close());
                            kikusui.Init();
                            break;
                        default:
                            // Unknown device types are skipped without the connected log line.
                            continue;
                    }
                    AddLog("设备已连接：" + name + " " + address + " " + number, false);
                }
                catch (Exception ex)
                {
                    // A failed device is reported and the loop goes on with the next one.
                    Tip("设备连接失败：" + name + " " + address + " " + number + "，" + ex.Message, true);
                }
            }
        }

        private void AddLog(string text, bool error)
        {
            if (error)
            {
                infoLog.LogError(text);
            }
            else
            {
                infoLog.Log(text);
            }
            // The log panel is refreshed only while open; opening it reloads the whole log.
            if (!splitter_bottom.Panel2Collapsed)
            {
                infoLogControlVerAntd1.InitLog(infoLog);
            }
        }

        private void Tip(string text, bool error)
        {
            label2.Text = text;
            label2.ForeColor = error ? Color.Red : Color.Black;
            // The label keeps only the latest message; every message is also logged.
            AddLog(text, error);
        }

        private void nGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedIndex is set by the right-click handler, so the context menu acts on the row
            // under the pointer.
            int i = table_right_top.SelectedIndex;
            if (i < 0 || i >= item_dt.Rows.Count)
            {
                Tip("请先选中要判定不良的项", true);
                return;
            }
            // A manual NG overrides any judged result and hides the pass label through CheckPass.
            item_dt.Rows[i]["结果"] = "NG";
            AddLog(item_dt.Rows[i]["采集项"] + " 判定不良", true);
            CheckPass();
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Only values and results are cleared; rows and items stay for the same layout, and
            // scanNum keeps counting.
            foreach (DataRow row in item_dt.Rows)
            {
                row["采集值"] = "";
                row["结果"] = "";
            }
            LB_Pass.Visible = false;
            Tip("已清空，请扫描下一箱", false);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            AddLog("SOP已显示：" + e.Url, false);
        }

        private void WeldingTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            DelegateHelper.Instance.EventUpdateTestValue -= UpdateTestValue;
            DelegateHelper.Instance.EventSetImagePath -= SetImagePath;
            // Devices close in the order they were opened, then the scanner port.
            device_close.ForEach(close => close());
            scanPort?.Close();
            // 关闭后换一个新的 WebSocketHelper，下次打开本界面时重新连接
            WebSocketHelper.Instance.WebSocketClose();
            WebSocketHelper.GetWebSocketHelper = null;
        }

        private void BTN_info_Click(object sender, EventArgs e)
        {
            if (splitter_bottom.Panel2Collapsed)
            {
                //log
                splitter_bottom.SplitterDistance = this.Height - 200;
                infoLogControlVerAntd1.InitLog(infoLog);
            }
            splitter_bottom.Panel2Collapsed = !splitter_bottom.Panel2Collapsed;
        }

        private void table_right_top_CellClick(object sender, AntdUI.TableClickEventArgs e)
        {
            if (e.Button== MouseButtons.Right)
            {
                // Right-click selects the clicked row so the NG menu item has a target.
                this.table_right_top.SelectedIndex=e.RowIndex;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
