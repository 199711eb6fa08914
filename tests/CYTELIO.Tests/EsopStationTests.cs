using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYTELIO.DeviceHelper;
using CYTELIO.Forms.esop;
using CYTELIO.Forms.esop.Page;
using CYTELIO.Func.FreesqlDB;
using Model;
using Xunit;

namespace CYTELIO.Tests
{
    public class EsopStationTests
    {
        /// <summary>
        /// Resolves a device path under CYTELIO_DATA, falling back to /tmp/cytelio when the
        /// variable is unset; the scanner and leak tester serial paths are taken from here.
        /// </summary>
        private static string Dev(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("CYTELIO_DATA") ?? "/tmp/cytelio", name);
        }

        /// <summary>
        /// Inserts one row through PublicModelTables and returns what insert_db returns, which
        /// every caller uses as the new row's id.
        /// </summary>
        private static int Insert(string table, Dictionary<string, string> row)
        {
            return new PublicModelTables(table).insert_db(row);
        }

        /// <summary>
        /// Polls done every 50 ms until it holds or the deadline passes, pumping messages each
        /// round; the check after the loop means a condition met right at the deadline still
        /// counts.
        /// </summary>
        private static bool Wait(Func<bool> done, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; System.Threading.Thread.Sleep(50))
            {
                // Lets queued form events and updates run on this thread while the test waits on
                // it.
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
            }
            return done();
        }

        /// <summary>
        /// A workshop, its line and a station of a new ESOP process; returns workshop id, line no, station id, process id, process name.
        /// </summary>
        private static string[] Station()
        {
            TestEnv.Init();
            string name = TestEnv.Unique("模组入箱"), line = TestEnv.Unique("L");
            // The ids chain the rows: the workshop id goes into the line and the process id into
            // the station, while the station finds its line by the LINE_NO text.
            int ws = Insert("WORKSHOP", new Dictionary<string, string> { { "WORKSHOP", TestEnv.Unique("车间") }, { "SEQUENCE", "1" } });
            Insert("FACTORY_LINE_INFO", new Dictionary<string, string> { { "LINE_NO", line }, { "LINE_NAME", line + "线" }, { "WS_ID", ws.ToString() } });
            int process = Insert("process", new Dictionary<string, string> { { "Process_Code", name }, { "process_name", name }, { "MEMO", "ESOP" } });
            int station = Insert("STATION", new Dictionary<string, string> { { "Line_NO", line }, { "PROCESS_ID", process.ToString() }, { "dt_post_time", "1" } });
            // Index 4, the process name, is what the forms show as the station's name.
            return new[] { ws.ToString(), line, station.ToString(), process.ToString(), name };
        }

        /// <summary>
        /// Sets a private combo's SelectedValue, so the value must have the type the combo holds:
        /// ints for workshop and station ids, the LINE_NO string for the line.
        /// </summary>
        private static void Pick(Form f, string combo, object value)
        {
            TestEnv.Field<ComboBox>(f, combo).SelectedValue = value;
        }

        /// <summary>
        /// Fills the detail form's port fields and submits them as one device row; the type combos
        /// are selected by their value as text.
        /// </summary>
        private static void Port(Sop_Pc_Dtail d, int portType, int deviceType, string address, string port)
        {
            Pick(d, "CB_port_type", portType.ToString());
            Pick(d, "CB_device_type", deviceType.ToString());
            TestEnv.Field<TextBox>(d, "TB_address").Text = address;
            TestEnv.Field<TextBox>(d, "TB_port").Text = port;
            TestEnv.Click(d, "BTN_submit_Click");
        }

        /// <summary>
        /// Opens the PC form in the given stat and picks workshop, then line, then station; the
        /// tests use stat 0 to add and stat 1 with edit_id to edit.
        /// </summary>
        private static Sop_Pc_Info_Revision_frm Revision(string[] st, int stat, string code, string ip)
        {
            var f = new Sop_Pc_Info_Revision_frm { stat = stat };
            f.Show();
            Pick(f, "CB_workshop", int.Parse(st[0]));
            Pick(f, "CB_factory_line", st[1]);
            Pick(f, "CB_station", int.Parse(st[2]));
            f.TB_pc_code.Text = code;
            f.TB_ip.Text = ip;
            return f;
        }

        [Fact]
        public void PcSetupAddsAPcAndItsFourDevices()
        {
            string[] st = Station();
            string code = TestEnv.Unique("PC-");
            var list = new Sop_Pc_Info_frm();
            list.Show();
            // The list is open during the add so the check on its main_dt can see the new PC as
            // its last row.
            TestEnv.Click(Revision(st, 0, code, "127.0.0.1"), "BTN_submit_Click");
            Dictionary<string, string> pc = new PublicModelTables("SOP_PC_Info").get_item(" and PC_Code='" + code + "'");
            // stat is stored as 1 although the form was opened with stat 0.
            Assert.Equal(new[] { st[0], st[1], st[2], "127.0.0.1", "1" }, new[] { pc["Workshop_ID"], pc["Line_NO"], pc["station_ID"], pc["IP"], pc["stat"] });
            DataRow shown = TestEnv.Field<DataTable>(list, "main_dt").Rows.Cast<DataRow>().Last();
            // The list shows the line name, LINE_NO plus 线 as Station built it, and the process
            // name as the station's name.
            Assert.Equal(new[] { pc["id"], st[1] + "线", st[4], code }, new[] { shown["ID"], shown["产线名称"], shown["工位名称"], shown["电脑编号"] });

            var d = new Sop_Pc_Dtail { m_id = pc["id"], m_line_no = st[1] };
            d.Show();
            // Four devices on the endpoints the device tests below use: a serial scanner (port
            // type 3, device 1), a socket torque controller (1, 2), the socket insulation tester
            // (1, TesterType) and the serial leak tester (3, 4).
            Port(d, 3, 1, Dev("cytelio-scanner"), "9600");
            Port(d, 1, 2, "127.0.0.1", "4545");
            Port(d, 1, Sop_Pc_Dtail.TesterType, "127.0.0.1", "5025");
            Port(d, 3, 4, Dev("cytelio-hairuisi"), "115200");
            DataTable ports = Sop_Pc_Dtail.GetPorts(pc["id"]);
            // Ports come back in insertion order, and TesterType is stored as 6.
            Assert.Equal("1,2,6,4", string.Join(",", ports.Rows.Cast<DataRow>().Select(r => r["device_type"])));
            Assert.Equal(4, TestEnv.Field<DataGridView>(d, "dataGridView1").Rows.Count);
            // One success message for the PC add and one for each of the four devices.
            Assert.Equal(5, TestEnv.Messages.Count(m => m == "添加成功"));
            d.Close();
            list.Close();
        }

        [Fact]
        public void PcSetupEditsRefusesAnEmptyIpAndDeletesAPort()
        {
            // A second station on its own line and workshop gives the edit somewhere different to
            // move to.
            string[] st = Station(), other = Station();
            string code = TestEnv.Unique("PC-");
            var list = new Sop_Pc_Info_frm();
            list.Show();
            TestEnv.Click(Revision(st, 0, code, "127.0.0.1"), "BTN_submit_Click");
            // A second add with an empty IP must be refused and leave no row under its code.
            var empty = Revision(st, 0, code + "X", "");
            TestEnv.Click(empty, "BTN_submit_Click");
            Assert.Contains("IP地址不能为空", TestEnv.Messages);
            Assert.Empty(new PublicModelTables("SOP_PC_Info").get_item(" and PC_Code='" + code + "X'"));
            empty.Close();

            // the list opens the edit with the row's values; the station of the other line is picked there
            string id = new PublicModelTables("SOP_PC_Info").get_item(" and PC_Code='" + code + "'")["id"];
            var edit = new Sop_Pc_Info_Revision_frm { stat = 1, edit_id = id, workshop_ID = st[0], line_NO = st[1], station_ID = st[2] };
            edit.TB_pc_code.Text = code;
            edit.Show();
            // Showing the form selects the preset station, so the combo already shows the process
            // name.
            Assert.Equal(st[4], TestEnv.Field<ComboBox>(edit, "CB_station").Text);
            Pick(edit, "CB_workshop", int.Parse(other[0]));
            Pick(edit, "CB_factory_line", other[1]);
            Pick(edit, "CB_station", int.Parse(other[2]));
            edit.TB_ip.Text = "10.0.0.8";
            TestEnv.Click(edit, "BTN_submit_Click");
            Dictionary<string, string> pc = new PublicModelTables("SOP_PC_Info").get_item(" and id=" + id);
            Assert.Equal(new[] { other[2], other[1], "10.0.0.8" }, new[] { pc["station_ID"], pc["Line_NO"], pc["IP"] });
            DataGridViewRow row = TestEnv.Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Last();
            // Cells 5 and 7 of the list grid hold the station name and IP, so the list reloaded
            // after the edit.
            Assert.Equal(new[] { other[4], "10.0.0.8" }, new[] { row.Cells[5].Value, row.Cells[7].Value });

            var d = new Sop_Pc_Dtail { m_id = id };
            d.Show();
            Port(d, 1, 2, "127.0.0.1", "4545");
            Port(d, 3, 1, Dev("cytelio-scanner"), "9600");
            // Clicking row 0 loads the first port (device 2, port 4545) into the fields, so the
            // submit that follows changes that row to 4546 instead of adding one.
            TestEnv.Call(d, "dataGridView1_CellClick", d, new DataGridViewCellEventArgs(0, 0));
            TestEnv.Field<TextBox>(d, "TB_port").Text = "4546";
            TestEnv.Click(d, "BTN_submit_Click");
            // Row 1 is the scanner; deleting it leaves one port.
            TestEnv.Call(d, "dataGridView1_CellClick", d, new DataGridViewCellEventArgs(0, 1));
            TestEnv.Click(d, "BTN_del_Click");
            DataTable ports = Sop_Pc_Dtail.GetPorts(id);
            Assert.Equal("2:4546", string.Join(",", ports.Rows.Cast<DataRow>().Select(r => r["device_type"] + ":" + r["port"])));
            d.Close();
            // Runs the list's edit, delete and bind menu handlers through ClickOnEmptyGrid.
            TestEnv.ClickOnEmptyGrid(list, "修改此项ToolStripMenuItem_Click", "删除此项ToolStripMenuItem_Click", "绑定设置ToolStripMenuItem_Click");
            list.Close();
        }

        /// <summary>
        /// Collects every value a device publishes between start and close. Each array is cloned so
        /// a later change to a reused array cannot alter what was taken, and the list is locked
        /// because the device may publish from its own thread. After close it waits 2.5 s and
        /// asserts the count has not moved, so a device that keeps publishing after Close fails the
        /// test.
        /// </summary>
        private static List<string[]> Readings(Action start, Action close, Func<List<string[]>, bool> done)
        {
            TestEnv.Init();
            var got = new List<string[]>();
            Action<string[]> take = v => { lock (got) { got.Add((string[])v.Clone()); } };
            DelegateHelper.Instance.EventUpdateTestValue += take;
            try
            {
                start();
                // Fails the test when done is not reached within 15 s.
                Assert.True(Wait(() => { lock (got) { return done(got); } }, 15));
            }
            finally
            {
                // close runs even when the wait fails, so no device stays open for the next test.
                close();
            }
            int published = got.Count;
            System.Threading.Thread.Sleep(2500);
            DelegateHelper.Instance.EventUpdateTestValue -= take;
            // a closed device publishes nothing more
            Assert.Equal(published, got.Count);
            return got;
        }

        /// <summary>
        /// Takes the last value published under name and parses its leading numeric part, dropping
        /// unit suffixes: "4.9PA/S" gives 4.9, "+1.2000E-06" keeps its exponent; the invariant
        /// culture keeps '.' as the decimal point.
        /// </summary>
        private static double Number(List<string[]> got, string name)
        {
            string v = got.Last(r => r[0] == name)[1];
            return double.Parse(new string(v.TakeWhile(c => char.IsDigit(c) || "+-.E".Contains(c)).ToArray()), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void InsulationTesterRunsOneTestAScanAndGivesConsistentReadings()
        {
            var k = new KikusuiTos93SocketDevice("绝缘耐压测试仪", "127.0.0.1", 5025);
            // Init opens the connection and the scan-end event starts the test; three readings end
            // the wait.
            List<string[]> got = Readings(() => { k.Init(); DelegateHelper.Instance.OnEventScanEnd(); }, () => k.Close(), g => g.Count >= 3);
            // Exactly one of each reading, in the order Current, Resistance, Voltage.
            Assert.Equal("Current,Resistance,Voltage", string.Join(",", got.Select(r => r[0])));
            double v = Number(got, "Voltage"), i = Number(got, "Current"), r = Number(got, "Resistance");
            Assert.InRange(v, 997, 1003);
            Assert.InRange(i, 0.5e-6, 12e-6);
            // Resistance must equal V/I within 0.1%: 1000 V over 1.2e-6 A gives about 8.33e8.
            Assert.InRange(r / (v / i), 0.999, 1.001);
        }

        [Fact]
        public void TorqueControllerPublishesItsTightenings()
        {
            var q = new QilisuTwistSocketDevice("扭力枪", "127.0.0.1", 4545);
            var depths = new List<int>();
            // Records the stack depth at each Results publication; polling that re-entered itself
            // would show a growing depth.
            Action<string[]> depth = v => { if (v[0] == "Results") depths.Add(new System.Diagnostics.StackTrace().FrameCount); };
            DelegateHelper.Instance.EventUpdateTestValue += depth;
            List<string[]> got = Readings(q.Init, () => q.Close(), g => g.Count(r => r[0] == "Results") >= 2);
            DelegateHelper.Instance.EventUpdateTestValue -= depth;
            // polling between tightenings piles up no stack frames
            Assert.Equal(depths[0], depths.Last());
            List<string> torques = got.Where(r => r[0] == "Torsion").Select(r => r[1]).ToList();
            // Each Results comes with one Torsion reading.
            Assert.Equal(got.Count(r => r[0] == "Results"), torques.Count);
            Assert.All(torques, t => Assert.InRange(double.Parse(t, CultureInfo.InvariantCulture), 7.5, 8.5));
            // The angle must lie between 432 and 540 degrees, 1.2 to 1.5 turns.
            Assert.InRange(Number(got, "Angle"), 1.2 * 360, 1.5 * 360);
        }

        [Fact]
        public void LeakTesterRunsATestOverModbusWhenTheScanEnds()
        {
            TestEnv.Init();
            // The dictionary entry for 16 is added only when missing, so reruns do not duplicate
            // it; its Value is the failing result text asserted below.
            if (CacheHelper.GetDic("HairuisiAirTestResult", "16").Count == 0)
            {
                Insert("SYS_DIC", new Dictionary<string, string> { { "GroupId", "HairuisiAirTestResult" }, { "Name", "16" }, { "Value", "泄漏超标" } });
            }
            var h = new HairuisiAirTightSerialPortDevice("气密性测试仪", Dev("cytelio-hairuisi"), 115200);
            List<string[]> got = Readings(() => { h.Open(); DelegateHelper.Instance.OnEventScanEnd(); }, h.Close, g => g.Count >= 3);
            // Leak comes with the PA/S unit and pressure with KPA, then the result.
            Assert.Equal("Leak,Pressure,Results", string.Join(",", got.Select(r => r[0])));
            Assert.EndsWith("PA/S", got[0][1]);
            Assert.EndsWith("KPA", got[1][1]);
            // Pressure must be within 0.8 of 100 KPA.
            Assert.InRange(Number(got, "Pressure"), 99.2, 100.8);
            // a failed test is named after its stage, the stand-in's 0x10
            Assert.Equal(Number(got, "Leak") <= 5 ? "OK" : "泄漏超标", got[2][1]);
        }

        [Fact]
        public void InsulationTesterReplyIsReadWhenItCameBeforeReadAndAnUnansweredReadEnds()
        {
            var d = new SocketDeviceMain("绝缘耐压测试仪", "127.0.0.1", 5025, 500);
            d.Init();
            try
            {
                // The reply arrives during the 500 ms sleep, before Read is called, and Read still
                // returns it: four comma-separated fields.
                d.Send("RES?\r\n");
                System.Threading.Thread.Sleep(500);
                Assert.Equal(4, d.Read().Split(',').Length);
                // This command gets no reply, so Read must give up and return an empty string
                // within 3 s instead of blocking.
                d.Send("SYST:COMM:RLST LOC \r\n");
                Task<string> unanswered = Task.Run(() => d.Read());
                Assert.True(unanswered.Wait(3000));
                Assert.Equal("", unanswered.Result);
            }
            finally
            {
                d.Close();
            }
        }

        [Fact]
        public void SocketDeviceReadsAReplyThatComesInParts()
        {
            // A listener on a free loopback port plays the tester so its reply can be split by
            // hand.
            var tester = new TcpListener(IPAddress.Loopback, 0);
            tester.Start();
            var d = new SocketDeviceMain("绝缘耐压测试仪", "127.0.0.1", ((IPEndPoint)tester.LocalEndpoint).Port);
            d.Init();
            try
            {
                NetworkStream s = tester.AcceptTcpClient().GetStream();
                // Writing t.Length bytes is right because the text is ASCII, one byte per char.
                Action<string> send = t => s.Write(Encoding.ASCII.GetBytes(t), 0, t.Length);
                // The first part has no line end; the second, sent 50 ms later from another thread
                // while Read waits, ends with \n, and Read must join both and drop the newline.
                send("+1.0000E+03,+1.2000E-06,");
                System.Threading.Thread.Sleep(50);
                new System.Threading.Thread(() => { System.Threading.Thread.Sleep(50); send("+8.3333E+08,PASS\n"); }).Start();
                Assert.Equal("+1.0000E+03,+1.2000E-06,+8.3333E+08,PASS", d.Read());
            }
            finally
            {
                d.Close();
                tester.Stop();
            }
        }

        /// <summary>
        /// The running order on Line_No (one is added when there is none), a newer workmanship of its product with limits for the
        /// process, its items (2 module codes of 24, a box code of 20, torque, leak) and this machine's PC with the given devices.
        /// </summary>
        private static string[] Box(params string[][] ports)
        {
            string[] st = Station();
            // When GetProduction finds no order, one in state 1 is added on the configured Line_No
            // so the station has an order to show.
            if (GenericHelp.GetProduction().Count == 0)
            {
                Insert("Production_Info", new Dictionary<string, string> { { "Production_Code", TestEnv.Unique("MO") }, { "ProductCode", TestEnv.Unique("P") },
                    { "Production_state", "1" }, { "state", "1" }, { "Line_No", GenericHelp.get_cfg_value("Line_No") } });
            }
            Dictionary<string, string> order = GenericHelp.GetProduction();
            string product = order["ProductCode"], wm = TestEnv.Unique("GY");
            // The new version is one above the product's highest: Max over nullable ints is null
            // with no rows, which ?? turns into 0, giving version 1.
            int version = FreesqlDBFunc.SqlService.Select<Workmanship>().Where(t => t.ProductCode == product).ToList().Max(t => t.Version) ?? 0;
            Insert("Workmanship", new Dictionary<string, string> { { "ProductCode", product }, { "WorkmanshipCode", wm }, { "Version", (version + 1).ToString() } });
            // Torque limits 7.5 to 8.5 and leak limits 0 to 5 for this process and version; the
            // station judges readings against these.
            foreach (string[] s in new[] { new[] { "Torsion", "7.5", "8.5" }, new[] { "Leak", "0", "5" } })
            {
                Insert("Workmanship_Process_StandardDetailInfo", new Dictionary<string, string> { { "CodeType", s[0] }, { "MinValue", s[1] }, { "MaxValue", s[2] },
                    { "ProcessID", st[3] }, { "Version", (version + 1).ToString() }, { "WorkmanshipCode", wm } });
            }
            string md = TestEnv.Unique("MD"), bx = TestEnv.Unique("BX");
            var names = new[] { new[] { "模组条码", md }, new[] { "箱体条码", bx }, new[] { "扭力值", "Torsion" }, new[] { "泄漏值", "Leak" } };
            // An ESOPAttribute entry is added only for a value not already present, so reruns
            // reuse existing entries.
            foreach (string[] n in names.Where(n => CacheHelper.GetDic("ESOPAttribute", "", "").All(d => d.Value != n[1])))
            {
                Insert("SYS_DIC", new Dictionary<string, string> { { "GroupId", "ESOPAttribute" }, { "Name", n[0] }, { "Value", n[1] } });
            }
            int sort = 0;
            // sort runs 1 to 4 in this order; value 2 on the module code is what gives the station
            // its two numbered module rows.
            foreach (string[] item in new[] { new[] { md, "2", "24" }, new[] { bx, "1", "20" }, new[] { "Torsion", "1", "0" }, new[] { "Leak", "1", "0" } })
            {
                Insert("product_Info_set_list", new Dictionary<string, string> { { "CodeType", item[0] }, { "ProductCode", product }, { "Types", st[3] },
                    { "value", item[1] }, { "sort", (++sort).ToString() }, { "Length", item[2] }, { "IsCheck", "0" }, { "IsRepeat", "1" } });
            }
            string pc = TestEnv.Unique("PC-");
            int id = Insert("SOP_PC_Info", new Dictionary<string, string> { { "Workshop_ID", st[0] }, { "Line_NO", st[1] }, { "station_ID", st[2] },
                { "PC_Code", pc }, { "IP", "127.0.0.1" }, { "stat", "1" } });
            foreach (string[] p in ports)
            {
                // device_name gets the device type's text.
                Insert("SOP_PC_Detail", new Dictionary<string, string> { { "m_id", id.ToString() }, { "port_type", p[0] }, { "device_type", p[1] },
                    { "device_name", p[1] }, { "address", p[2] }, { "port", p[3] } });
            }
            // Order code, product, workmanship, version, process name and PC code, the values the
            // station labels and push URL are checked against.
            return new[] { order["Production_Code"], product, wm, (version + 1).ToString(), st[4], pc };
        }

        private static string Text(Form f, string name)
        {
            return TestEnv.Field<Control>(f, name).Text;
        }

        /// <summary>
        /// Flattens item_dt into value:result pairs joined by ';', so an unfilled row reads ":".
        /// </summary>
        private static string Rows(Form f)
        {
            return string.Join(";", TestEnv.Field<DataTable>(f, "item_dt").Rows.Cast<DataRow>().Select(r => r["采集值"] + ":" + r["结果"]));
        }

        [Fact]
        public void StationShowsTheOrderTakesScansFromTheScannerAndOpensThePushedSop()
        {
            // Only the scanner is bound; the test writes to cytelio-scanner-dev below and the
            // station reads from cytelio-scanner.
            string[] box = Box(new[] { "3", "1", Dev("cytelio-scanner"), "9600" });
            var f = new ModuleBoxAuto_frm_antd();
            f.Show();
            try
            {
                Assert.Equal(new[] { "admin", box[0], box[1], box[2], box[3], box[4] },
                    new[] { "LB_ACCOUNT", "LB_Production_Code", "LB_ProductCode", "LB_WorkmanshipCode", "LB_WorkmanshipVersion", "LB_TYPES" }.Select(n => Text(f, n)));
                Assert.Equal("模组条码1,模组条码2,箱体条码,扭力值,泄漏值".Split(','), TestEnv.Field<DataTable>(f, "item_dt").Rows.Cast<DataRow>().Select(r => r["采集项"].ToString()));
                // Padded to 24 characters, the module code length set in Box.
                string code = TestEnv.Unique("MD").PadRight(24, '0');
                using (var scanner = new FileStream(Dev("cytelio-scanner-dev"), FileMode.Open, FileAccess.Write))
                {
                    // SHORT fits no item and must be ignored; the code after it fills the first
                    // module row.
                    byte[] b = Encoding.ASCII.GetBytes("SHORT\r\n" + code + "\r\n");
                    scanner.Write(b, 0, b.Length);
                }
                // Only the first row is filled, so the next row still reads ":".
                Assert.True(Wait(() => Rows(f).StartsWith(code + ":OK;:;"), 5));
                // The short scan is not counted.
                Assert.Equal("1", Text(f, "L_ScanNum"));

                // Mono's WebBrowser has no engine and keeps no Url: the page it is sent to is in the log
                string page = "http://127.0.0.1/sop/" + box[5] + ".html";
                // The push is repeated on each round of the outer wait until the log line appears
                // or 10 s pass.
                Assert.True(Wait(() =>
                {
                    new WebClient().DownloadString("http://127.0.0.1:8181/push?types=" + box[5] + "&path=" + Uri.EscapeDataString(page));
                    return Wait(() => TestEnv.Field<InfoLog>(f, "infoLog").Logs.Any(l => l.Text == "打开SOP：" + page), 1);
                }, 10));
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void StationChecksCodesJudgesReadingsAndPassesAGoodBox()
        {
            string[] box = Box();
            var f = new ModuleBoxAuto_frm_antd();
            f.Show();
            // Counts scan-end events to show one is raised only when every code item is filled.
            int scanEnds = 0;
            Action count = () => scanEnds++;
            DelegateHelper.Instance.EventScanEnd += count;
            try
            {
                Action<string> scan = c => TestEnv.Call(f, "ScanCode", c);
                Action<string, string> reading = (n, v) => { DelegateHelper.Instance.OnEventUpdateTestValue(new[] { n, v }); Application.DoEvents(); };
                string a = TestEnv.Unique("A").PadRight(24, '1'), b = TestEnv.Unique("B").PadRight(24, '2'), c = TestEnv.Unique("C").PadRight(20, '3');
                // One character longer than the module length, so it is ignored.
                scan(a + "9");
                scan(a);
                // The repeated code is refused with its message.
                scan(a);
                Assert.Equal("条码重复：" + a, Text(f, "label2"));
                scan(b);
                // Two of the three codes do not end the scan.
                Assert.Equal(0, scanEnds);
                scan(c);
                // A scan after the box is complete gets the completion message, and the scan end
                // has fired once.
                scan(c);
                Assert.StartsWith("本箱条码已采集完成", Text(f, "label2"));
                Assert.Equal(1, scanEnds);
                // 8.61 is above the 8.5 limit, so NG; the later 8.00 does not replace it because
                // the torque row is already filled.
                reading("Torsion", "8.61");
                reading("Leak", "4.9PA/S");
                reading("Torsion", "8.00");
                Assert.Equal(a + ":OK;" + b + ":OK;" + c + ":OK;8.61:NG;4.9PA/S:OK", Rows(f));
                // One NG keeps the pass label hidden.
                Assert.False(TestEnv.Field<Label>(f, "LB_Pass").Visible);

                // Confirm clears every row for the next box.
                TestEnv.Click(f, "btn_confirm_Click");
                Assert.Equal(":;:;:;:;:", Rows(f));
                scan(b);
                scan(a);
                scan(c);
                // 5.2 is above the leak maximum of 5, so NG; 7.50 equals the torque minimum and is
                // OK, so the limits are inclusive.
                reading("Leak", "5.2PA/S");
                reading("Torsion", "7.50");
                Assert.EndsWith("7.50:OK;5.2PA/S:NG", Rows(f));
                TestEnv.Click(f, "btn_confirm_Click");
                foreach (string code in new[] { a, b, c })
                {
                    scan(code);
                }
                // Torque at the maximum and leak at the minimum both pass, so the pass label
                // shows.
                reading("Torsion", "8.5");
                reading("Leak", "0.0PA/S");
                Assert.True(TestEnv.Field<Label>(f, "LB_Pass").Visible);
                TestEnv.Click(f, "BTN_info_Click");
                TestEnv.Field<AntdUI.Table>(f, "table_right_top").SelectedIndex = 1;
                // Marking the second row of the info table NG turns b's result to NG and hides the
                // pass label.
                TestEnv.Click(f, "nGToolStripMenuItem_Click");
                Assert.Equal(b + ":NG", Rows(f).Split(';')[1]);
                Assert.False(TestEnv.Field<Label>(f, "LB_Pass").Visible);
                // Nine codes over three boxes.
                Assert.Equal("9", Text(f, "L_ScanNum"));

                // lines selected in the open log panel stay harmless when the next entry reloads it
                var log = TestEnv.Field<InfoLogControlVerAntd>(f, "infoLogControlVerAntd1");
                log.Focus();
                // Selects 150 characters starting 200 from the end of the log text.
                log.Select(log.TextLength - 200, 150);
                Application.DoEvents();
                TestEnv.Click(f, "nGToolStripMenuItem_Click");
                // One such line for each of the two NG markings.
                Assert.Equal(2, log.Lines.Count(l => l.EndsWith("判定不良")));
            }
            finally
            {
                // Detached so the counter does not outlive this test.
                DelegateHelper.Instance.EventScanEnd -= count;
                f.Close();
            }
        }
    }
}
