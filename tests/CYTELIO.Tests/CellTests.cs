/*
 * UI-level tests that open the application's forms, set their controls through their field names,
 * run their event handlers through TestEnv.Click and then check two things: the last prompt
 * recorded in TestEnv.Messages and the rows read back from the database through PublicModelTables.
 * Each test starts with TestEnv.Init and uses TestEnv.Unique codes, so its queries match only the
 * records it created. Exports are driven through the real save dialog: a timer fills in the file
 * name, and the workbook is read back with EPPlus. Chart results are read from the Series points
 * of the chart stub.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CYTELIO.Forms.BaseInfo;
using OfficeOpenXml;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// Cell grades, OCV records and their statistics, raw cells, module stacking, capacity and the Excel export.
    /// </summary>
    public class CellTests
    {
        /// <summary>
        /// Controls are private fields of the forms, so they are reached by field name, for example
        /// "TB_VoltageMin".
        /// </summary>
        private static T Ctl<T>(object form, string name)
        {
            return TestEnv.Field<T>(form, name);
        }

        /// <summary>
        /// This is the prompt the code under test recorded most recently; on an empty message list,
        /// Enumerable.Last throws InvalidOperationException.
        /// </summary>
        private static string Last => TestEnv.Messages.Last();

        /// <summary>
        /// Takes name/text pairs, so the count must be even; with an odd count, reading pairs[i +
        /// 1] throws IndexOutOfRangeException. Going through the Control base class lets one call
        /// fill text boxes and combo boxes alike.
        /// </summary>
        private static void Set(Form form, params string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Ctl<Control>(form, pairs[i]).Text = pairs[i + 1];
            }
        }

        /// <summary>
        /// Pairs become column → value entries; a repeated column throws ArgumentException from
        /// Dictionary.Add. The tests use the returned int as the new row's ID, for example in " and
        /// ID=" + used.
        /// </summary>
        private static int Insert(string table, params string[] pairs)
        {
            var data = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                data.Add(pairs[i], pairs[i + 1]);
            }
            return new PublicModelTables(table).insert_db(data);
        }

        /// <summary>
        /// The tests pass where as a fragment starting with " and " and order as "order by id".
        /// </summary>
        private static DataTable Rows(string table, string where, string order = "")
        {
            return new PublicModelTables(table).get_list(where, order);
        }

        /// <summary>
        /// Selects the single grid row whose column holds value. Single throws when no row or more
        /// than one row matches, and a null cell value fails on ToString. The tests call this
        /// before clicking a row's context-menu handler.
        /// </summary>
        private static void Current(Form form, string column, string value)
        {
            var grid = Ctl<DataGridView>(form, "dataGridView1");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].Value.ToString() == value).Cells[column];
        }

        /// <summary>
        /// The value is read from CurrentRow after the selection, so it comes from the same row
        /// that Current picked.
        /// </summary>
        private static string Cell(Form form, string idColumn, string id, string column)
        {
            Current(form, idColumn, id);
            return Ctl<DataGridView>(form, "dataGridView1").CurrentRow.Cells[column].Value.ToString();
        }

        /// <summary>
        /// The fields are set before Show so that they are already in place when the form loads.
        /// For model "M1" they are ProductCode "PM1", ProductName "Pack M1", ModelCode "M1" and
        /// ModelName "Cell M1". GetField finds public fields only; a property or a wrong name gives
        /// null, and SetValue then throws NullReferenceException.
        /// </summary>
        private static T Grades<T>(string model) where T : Form, new()
        {
            var form = new T();
            foreach (var f in new[] { ("ProductCode", "P" + model), ("ProductName", "Pack " + model), ("ModelCode", model), ("ModelName", "Cell " + model) })
            {
                typeof(T).GetField(f.Item1).SetValue(form, f.Item2);
            }
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs an export, answering its save dialog (Mono's DialogForm) with the given path, and reads the sheet back.
        /// </summary>
        private static DataTable SaveAs(string path, Action export)
        {
            // export() blocks inside the modal dialog, so the timer, which ticks on the UI thread
            // every 100 ms, is what finds the dialog and answers it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                // The combo box is recognised by the default file name it shows; until the dialog
                // has been built with that text, the tick does nothing and waits for the next one.
                ComboBox name = dialog == null ? null : Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text == "导出数据.xlsx");
                if (name != null)
                {
                    // The timer is stopped before the dialog is accepted, so a later tick cannot
                    // type into another dialog. If no dialog ever appears, export returns on its
                    // own and the timer is disposed unused.
                    timer.Stop();
                    name.Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            export();
            timer.Dispose();
            return Sheet(path);
        }

        private static DataTable Sheet(string path)
        {
            // Row 1 supplies the column names and every later row becomes a row of strings taken
            // from each cell's displayed Text, so numbers are compared as text, for example "3.5".
            // An empty sheet has a null Dimension, and two identical header texts make
            // DataTable.Columns.Add throw DuplicateNameException.
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                var table = new DataTable();
                for (int c = 1; c <= sheet.Dimension.Columns; c++)
                {
                    table.Columns.Add(sheet.Cells[1, c].Text);
                }
                for (int r = 2; r <= sheet.Dimension.Rows; r++)
                {
                    table.Rows.Add(Enumerable.Range(1, sheet.Dimension.Columns).Select(c => (object)sheet.Cells[r, c].Text).ToArray());
                }
                return table;
            }
        }

        private static DataTable Export(Form form, string model)
        {
            // The file is named after the model, in the temp folder. Its second argument is the
            // name of the form's handler, not a control.
            DataTable sheet = SaveAs(Path.Combine(Path.GetTempPath(), model + ".xlsx"), () => TestEnv.Click(form, "BTN_exp_excel_Click"));
            Assert.Equal("导出成功！", Last);
            return sheet;
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            // Depth-first and in pre-order: each control comes before its children, so controls
            // nested in panels of the dialog are found as well.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        [Fact]
        public void SortingGradesAreAddedListedEditedSwitchedAndExported()
        {
            TestEnv.Init();
            string model = TestEnv.Unique("M");
            // an HD grade 1 of the same model does not count as a sorting grade
            Insert("Cell_Grade_Info", "ModelCode", model, "grade", "1", "type", "HD_Sorting", "state", "1");
            var form = Grades<Cell_Grade_Info_list_frm>(model);
            TestEnv.Click(form, "BTN_submit_Click");
            // An empty form fails on its first check, the minimum voltage.
            Assert.Equal("电压最小值不能为空", Last);

            Set(form, "TB_VoltageMin", "3.20", "TB_VoltageMax", "3.45", "TB_VoltDValueMin", "0", "TB_VoltDValueMax", "0.05",
                "TB_TempMin", "20", "TB_TempMax", "45", "TB_TempDValueMin", "0", "TB_TempDValueMax", "5");
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("提交成功", Last);
            // Only one row is listed because the HD_Sorting row inserted above is left out of this
            // form's list.
            Assert.Equal("列表共有 1 行", Ctl<Label>(form, "LB_total").Text);
            DataRow row = Rows("Cell_Grade_Info", " and ModelCode='" + model + "' and type='Sorting'").Rows[0];
            // Both tuples are compared as object values, so every column must come back with the
            // exact runtime type: state as an int, voltage_max and TempDValueMax as doubles. A
            // decimal column would fail here even with an equal value.
            Assert.Equal(("1", 1, "Cell " + model, 3.45, 5.0), (row["grade"], row["state"], row["ModelName"], row["voltage_max"], row["TempDValueMax"]));
            string id = row["ID"].ToString();
            // Grade "1" is shown in the list as "OK".
            Assert.Equal("OK", Cell(form, "ID", id, "档位"));

            TestEnv.Click(form, "BTN_submit_Click");
            // Submitting the same model a second time is refused, and the row count below confirms
            // that nothing was added.
            Assert.Equal("该电池型号已存在", Last);
            Assert.Single(Rows("Cell_Grade_Info", " and ModelCode='" + model + "' and type='Sorting'").Rows);

            Current(form, "ID", id);
            TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
            Set(form, "TB_VoltageMax", "3.50");
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("保存成功", Last);
            Assert.Equal(3.5, Rows("Cell_Grade_Info", " and ID=" + id).Rows[0]["voltage_max"]);

            Current(form, "ID", id);
            TestEnv.Click(form, "停用ToolStripMenuItem_Click");
            Assert.Equal(("停用成功", "禁用"), (Last, Cell(form, "ID", id, "状态")));
            TestEnv.Click(form, "启用ToolStripMenuItem_Click");
            Assert.Equal(("启用成功", "正常"), (Last, Cell(form, "ID", id, "状态")));

            // A row with state 2 is treated as in use. It is inserted behind the form's back, so
            // button1_Click is clicked before Current can find it in the grid.
            string used = Insert("Cell_Grade_Info", "ModelCode", model + "U", "grade", "1", "type", "Sorting", "state", "2").ToString();
            TestEnv.Click(form, "button1_Click");
            Current(form, "ID", used);
            TestEnv.Click(form, "停用ToolStripMenuItem_Click");
            Assert.Equal("当前型号正在使用中，不能停用", Last);
            // After the refused stop, state is still 2 and has not been changed to a disabled
            // value.
            Assert.Equal(2, Rows("Cell_Grade_Info", " and ID=" + used).Rows[0]["state"]);

            DataTable sheet = Export(form, model);
            Assert.Equal(new[] { "ID", "产品编号", "产品名称", "型号编码", "型号名称", "档位", "电压最小值(V)", "电压最大值(V)" }, sheet.Columns.Cast<DataColumn>().Take(8).Select(c => c.ColumnName));
            // Each value is read by header from the sheet row with this ID. It reflects the edit
            // to 3.50, written as "3.5", and the re-enabled state.
            Assert.Equal(new[] { id, "P" + model, "OK", "3.5", "正常" }, new[] { "ID", "产品编号", "档位", "电压最大值(V)", "状态" }.Select(c => sheet.Select("ID='" + id + "'")[0][c].ToString()));
            Assert.Equal(2, sheet.Rows.Count);
            form.Close();
        }

        [Fact]
        public void HdGradesOneToSixAreKeptOnePerModelAndGrade()
        {
            TestEnv.Init();
            string model = TestEnv.Unique("H");
            // A Sorting grade 2 of the same model must not block the HD grade 2 submitted below.
            Insert("Cell_Grade_Info", "ModelCode", model, "grade", "2", "type", "Sorting", "state", "1");
            var form = Grades<Cell_Grade_Info_list_ocv_frm>(model);
            // Each pair is a grade and the expected prompt: 7 is out of range, "a" is not a
            // number, 2 and 1 are accepted, and a second 2 is a duplicate.
            foreach (var g in new[] { ("7", "档位为：1--6档!"), ("a", "档位为阿拉伯数字!"), ("2", "提交成功"), ("1", "提交成功"), ("2", "该电池型号已存在") })
            {
                Set(form, "TB_VoltageMin", "3.20", "TB_VoltageMax", "3.30", "TB_ResistanceMin", "0.1", "TB_ResistanceMax", "0.3", "TB_grade", g.Item1);
                TestEnv.Click(form, "BTN_submit_Click");
                Assert.Equal(g.Item2, Last);
            }
            var grid = Ctl<DataGridView>(form, "dataGridView1");
            // Grade 2 was added first, yet the grid is expected to list the grades in the order 1,
            // 2.
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["档位"].Value.ToString()));

            string id = Rows("Cell_Grade_Info", " and ModelCode='" + model + "' and type='HD_Sorting' and grade='2'").Rows[0]["ID"].ToString();
            // Editing grade 2 to 1 collides with the existing grade 1; editing it to 6 is saved.
            foreach (var g in new[] { ("1", "该电池型号已存在"), ("6", "保存成功") })
            {
                Current(form, "ID", id);
                TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
                Set(form, "TB_grade", g.Item1);
                TestEnv.Click(form, "BTN_submit_Click");
                Assert.Equal(g.Item2, Last);
            }
            Assert.Equal(new[] { "1", "6" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["档位"].Value.ToString()));
            Assert.Equal("6", Rows("Cell_Grade_Info", " and ID=" + id).Rows[0]["grade"]);

            Current(form, "ID", id);
            TestEnv.Click(form, "停用ToolStripMenuItem_Click");
            // Stopping an HD grade stores state 0.
            Assert.Equal(0, Rows("Cell_Grade_Info", " and ID=" + id).Rows[0]["state"]);

            DataTable sheet = Export(form, model);
            // This export has its own layout: no ID column, and 产品编码 as the first header.
            Assert.Equal("产品编码", sheet.Columns[0].ColumnName);
            Assert.DoesNotContain("ID", sheet.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "1", "6" }, sheet.Rows.Cast<DataRow>().Select(r => r["档位"].ToString()));
            Assert.Equal(new[] { "正常", "禁用" }, sheet.Rows.Cast<DataRow>().Select(r => r["状态"].ToString()));
            form.Close();
        }

        private static string Order(string model)
        {
            // Creates a production order whose product, model and batch fields follow the same
            // "P"/"Pack "/"Cell "/"B" + model pattern as Grades, and returns its unique code.
            string order = TestEnv.Unique("WO");
            Insert("Production_Info", "Production_Code", order, "WorkmanshipName", "分选", "ProductName", "Pack " + model, "modelname", "Cell " + model,
                "modelcode", model, "BatchCode", "B" + model, "ProductCode", "P" + model);
            return order;
        }

        [Fact]
        public void OcvRecordTakesItsOrderAndGradeLimitsAndIsEdited()
        {
            TestEnv.Init();
            string model = TestEnv.Unique("O");
            string order = Order(model);
            // Two adjoining grades: grade 1 covers 3.2–3.25 V and 0.5–0.8, grade 2 covers 3.25–3.3
            // V and 0.8–1. The record below uses 3.27 V and 0.9, so it lies inside grade 2.
            Insert("Cell_Grade_Info", "ProductCode", "P" + model, "ModelCode", model, "grade", "1", "type", "HD_Sorting", "voltage_min", "3.2", "voltage_max", "3.25", "resistance_min", "0.5", "resistance_max", "0.8");
            Insert("Cell_Grade_Info", "ProductCode", "P" + model, "ModelCode", model, "grade", "2", "type", "HD_Sorting", "voltage_min", "3.25", "voltage_max", "3.3", "resistance_min", "0.8", "resistance_max", "1");
            var refreshed = new List<(string, int, int)>();
            // The handler is attached to the shared DelegateHelper.Instance, so the finally block
            // removes it even when an assertion fails; otherwise later tests would keep adding to
            // this list.
            Action<Dictionary<string, string>, int, int> listen = (item, id, type) => refreshed.Add((item["BarCode"], id, type));
            DelegateHelper.Instance.OcvTestDataGridViewRefresh += listen;
            try
            {
                var form = new Ocv_Info_Details_frm();
                form.Show();
                // Choosing the order fills the process, model and batch boxes from its
                // Production_Info row.
                Ctl<ComboBox>(form, "CB_Production").SelectedValue = order;
                Assert.Equal(("分选", "Cell " + model, "B" + model), (Ctl<TextBox>(form, "TB_WorkmanshipName").Text, Ctl<TextBox>(form, "TB_ModelName").Text, Ctl<TextBox>(form, "TB_BatchCode").Text));
                var gear = Ctl<ComboBox>(form, "CB_Gear");
                // The gear list holds the model's HD grades, followed by an empty entry.
                Assert.Equal(new[] { "1", "2", "" }, gear.Items.Cast<DataRowView>().Select(r => r["grade"].ToString()));
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("电芯条码不能为空", Last);

                string cell = TestEnv.Unique("C");
                Set(form, "TB_CellCode", cell, "TB_Voltage", "3.27", "TB_Internal", "0.9");
                gear.SelectedIndex = 1;
                Assert.Equal("2", Ctl<TextBox>(form, "TB_Gear").Text);
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("新增成功", Last);
                DataRow row = Rows("OCVINFO", " and BarCode='" + cell + "'").Rows[0];
                // The stored limits are those of grade 2, not values derived from the measurement.
                // ProcessName is 电芯分选 and the order's model is copied in.
                Assert.Equal(("2", 0.8, 1.0, 3.25, 3.3, model, order, "电芯分选"), (row["Gear"], row["InternalMin"], row["InternalMax"], row["VoltageMin"], row["VoltageMax"], row["ModelCode"], row["Production_Code"], row["ProcessName"]));
                int id = (int)row["id"];
                // The event's third argument is 1 after an add and, as checked below, 2 after an
                // edit.
                Assert.Equal((cell, id, 1), refreshed.Last());

                // A positive edit id opens the existing record and loads its values into the
                // controls.
                form = new Ocv_Info_Details_frm { edit = id };
                form.Show();
                Assert.Equal((cell, "2", "3.27"), (Ctl<TextBox>(form, "TB_CellCode").Text, Ctl<ComboBox>(form, "CB_Gear").Text, Ctl<TextBox>(form, "TB_Voltage").Text));
                Set(form, "TB_Thickness", "70");
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("修改成功", Last);
                Assert.Equal(70.0, Rows("OCVINFO", " and id=" + id).Rows[0]["Thickness"]);
                Assert.Equal((cell, id, 2), refreshed.Last());

                // a cell with no grade is shown and stored as NG, so the statistics count it as a fail
                form = new Ocv_Info_Details_frm();
                form.Show();
                Ctl<ComboBox>(form, "CB_Production").SelectedValue = order;
                Set(form, "TB_CellCode", cell + "N");
                // Index 2 is the empty entry in the gear list.
                Ctl<ComboBox>(form, "CB_Gear").SelectedIndex = 2;
                Assert.Equal("NG", Ctl<TextBox>(form, "TB_Gear").Text);
                TestEnv.Click(form, "button1_Click");
                // The NG row is stored with a VoltageMax of 0.0 because no grade limits apply to
                // it.
                Assert.Equal(("NG", 0.0), (Rows("OCVINFO", " and BarCode='" + cell + "N'").Rows[0]["Gear"], Rows("OCVINFO", " and BarCode='" + cell + "N'").Rows[0]["VoltageMax"]));
            }
            finally
            {
                DelegateHelper.Instance.OcvTestDataGridViewRefresh -= listen;
            }
        }

        [Fact]
        public void StatisticsPlotEachDaysPassAndFailRates()
        {
            TestEnv.Init();
            // the same proportions on every run: day 1 three NG of eight, day 2 nothing, day 3 all pass, day 4 one of two
            DateTime day = new DateTime(2011, 3, 1);
            var gears = new[] { (0, "NG"), (0, "NG"), (0, "A-NG"), (0, "1"), (0, "2"), (0, "1"), (0, "3"), (0, "1"), (2, "1"), (2, "2"), (2, "6"), (2, "1"), (3, "NG"), (3, "4") };
            foreach (var g in gears)
            {
                // Every record is stamped at 08:00 on its day. The barcodes are unique, so after n
                // runs each day holds n copies of these rows and the percentages below stay the
                // same.
                Insert("OCVINFO", "BarCode", TestEnv.Unique("S"), "Gear", g.Item2, "CreationTime", day.AddDays(g.Item1).AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            var form = new OCV_Statistics_frm();
            form.Show();
            Ctl<DateTimePicker>(form, "TB_begin_time").Value = day;
            Ctl<DateTimePicker>(form, "TB_end_time").Value = day.AddDays(4);
            TestEnv.Click(form, "BTN_submit_Click");
            var chart = Ctl<Chart>(form, "chart1");
            // All four days get a point, including day 2, which has no records.
            Assert.Equal(new[] { "2011-03-01", "2011-03-02", "2011-03-03", "2011-03-04" }, chart.Series[0].Points.Select(p => p.AxisLabel));
            // Series 0 is the pass rate: day 1 has 5 of 8 passing (62.5), day 2 has no data (0),
            // day 3 has 4 of 4 (100) and day 4 has 1 of 2 (50). "A-NG" counts as a fail just like
            // "NG".
            Assert.Equal(new[] { 62.5, 0, 100, 50 }, chart.Series[0].Points.Select(p => p.YValues[0]));
            // Series 1 is the fail rate: day 1 is 3/8 = 37.5, day 2 is 0 with no data, day 3 is 0,
            // and day 4 is 1/2 = 50.
            Assert.Equal(new[] { 37.5, 0, 0, 50 }, chart.Series[1].Points.Select(p => p.YValues[0]));

            Ctl<CheckBox>(form, "CB_Outbound").Checked = false;
            // Unchecking CB_Outbound hides only the pass series.
            Assert.Equal((false, true), (chart.Series[0].Enabled, chart.Series[1].Enabled));
            form.Close();
        }

        [Fact]
        public void CapacityChartSumsFinishedOutputPerModel()
        {
            TestEnv.Init();
            string a = TestEnv.Unique("CA"), b = TestEnv.Unique("CB");
            foreach (var p in new[] { (a, "120"), (b, "80"), (a, "30") })
            {
                Insert("ProductionPlan_Info", "ProductionPlan_Code", TestEnv.Unique("PP"), "modelname", p.Item1, "ProdFinish_Qty", p.Item2);
            }
            var form = new pk_CP_cn_frm();
            form.Show();
            var points = Ctl<Chart>(form, "chart1").Series[0].Points;
            // Plans of the same model name are summed: 120 + 30 = 150 for a, while b keeps its
            // single 80.
            Assert.Equal(150.0, points.Single(p => p.AxisLabel == a).YValues[0]);
            Assert.Equal(80.0, points.Single(p => p.AxisLabel == b).YValues[0]);
            form.Close();
        }

        [Fact]
        public void RawCellIsAddedAndEditedWithItsDates()
        {
            TestEnv.Init();
            var form = new CellDataEntry_Set_frm();
            form.Show();
            TestEnv.Click(form, "Btn_Save_Click");
            Assert.Equal("电芯条码不能为空", Last);
            string cell = TestEnv.Unique("R");
            Set(form, "T_CellCode", cell, "T_BatchCode", "B2401", "T_Supplier", "SUP01", "T_Voltage", "3.30", "T_Resistance", "0.25", "TB_Capacity", "280", "TB_Thickness", "72");
            Ctl<DateTimePicker>(form, "DT_InitialTime").Value = new DateTime(2024, 1, 2);
            Ctl<DateTimePicker>(form, "DTP_OCVTestTime").Value = new DateTime(2024, 2, 3);
            TestEnv.Click(form, "Btn_Save_Click");
            Assert.Equal("新增成功", Last);
            DataRow row = Rows("OriginalCell", " and CellCode='" + cell + "'").Rows[0];
            // Both picker dates are stored as given, and capacity comes back as a double.
            Assert.Equal(("SUP01", 280.0, new DateTime(2024, 1, 2), new DateTime(2024, 2, 3)), (row["Supplier"], row["Capacity"], row["InitialTime"], row["OCVTestTime"]));

            // Passing an ID opens the form in edit mode, with the edit title and the stored values
            // shown without decimals.
            form = new CellDataEntry_Set_frm { ID = row["ID"].ToString() };
            form.Show();
            Assert.Equal(("原始电芯修改", "280", "72"), (form.Text, Ctl<TextBox>(form, "TB_Capacity").Text, Ctl<TextBox>(form, "TB_Thickness").Text));
            Set(form, "T_Voltage", "3.31");
            TestEnv.Click(form, "Btn_Save_Click");
            Assert.Equal("修改成功", Last);
            row = Rows("OriginalCell", " and ID=" + row["ID"]).Rows[0];
            // Saving a changed voltage leaves both stored dates as they were.
            Assert.Equal((3.31, new DateTime(2024, 1, 2), new DateTime(2024, 2, 3)), (row["Voltage"], row["InitialTime"], row["OCVTestTime"]));
        }

        [Fact]
        public void StackingRecordIsAddedEditedAndViewed()
        {
            TestEnv.Init();
            string model = TestEnv.Unique("K");
            string order = Order(model), module = TestEnv.Unique("MOD");
            var refreshed = new List<(int, int)>();
            Action<Dictionary<string, string>, int, int> listen = (item, id, type) => refreshed.Add((id, type));
            DelegateHelper.Instance.StackingDataGridViewRefresh += listen;
            try
            {
                var form = new CellStacking_List_Details_frm();
                form.Show();
                // The row menu handlers are clicked while the cell grid is still empty, so they
                // have to cope with having no current row.
                TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
                TestEnv.Click(form, "删除此项ToolStripMenuItem_Click");
                Ctl<ComboBox>(form, "CB_Production").SelectedValue = order;
                Set(form, "TB_ModuleBarCode", module, "TB_Pressure", "5", "TB_Length", "300");
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("请添加电芯条码", Last);
                // The repeated C2 is refused with the "already added" prompt checked below, which
                // leaves three cells.
                foreach (string c in new[] { "C1", "C2", "C3", "C2" })
                {
                    Set(form, "TB_CellCode", module + c);
                    TestEnv.Click(form, "Btn_SubmintCell_Click");
                }
                Assert.Equal("电芯条码已添加", Last);
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("新增成功", Last);
                DataRow head = Rows("CellStackingInfo", " and ModuleBarCode='" + module + "'").Rows[0];
                int id = (int)head["id"];
                // BarCodeCount counts the three distinct cells, the model comes from the order,
                // and ProcessName is 电芯拘紧.
                Assert.Equal((3, model, order, "电芯拘紧", 5.0), (head["BarCodeCount"], head["ModelCode"], head["Production_Code"], head["ProcessName"], head["Pressure"]));
                Assert.Equal(new[] { "C1", "C2", "C3" }.Select(c => module + c), Rows("CellStackingDetailed", " and ModuleBarCode='" + module + "'", "order by id").Rows.Cast<DataRow>().Select(r => r["BarCode"]));
                Assert.Equal((id, 1), refreshed.Last());

                form = new CellStacking_List_Details_frm { edit = id };
                form.Show();
                // In edit mode, the selected cell C2 is changed to C4 and C3 is deleted; the
                // detail rows read by id then hold C1 and C4.
                Current(form, "电芯条码", module + "C2");
                TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
                Set(form, "TB_CellCode", module + "C4");
                TestEnv.Click(form, "Btn_SubmintCell_Click");
                Current(form, "电芯条码", module + "C3");
                TestEnv.Click(form, "删除此项ToolStripMenuItem_Click");
                Set(form, "TB_Pressure", "6");
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("修改成功", Last);
                Assert.Equal(new[] { "C1", "C4" }.Select(c => module + c), Rows("CellStackingDetailed", " and ModuleBarCode='" + module + "'", "order by id").Rows.Cast<DataRow>().Select(r => r["BarCode"]));
                Assert.Equal(6.0, Rows("CellStackingInfo", " and id=" + id).Rows[0]["Pressure"]);
                Assert.Equal((id, 2), refreshed.Last());

                // an order no longer listed is kept with the record's model
                new PublicModelTables("CellStackingInfo").update_db(new Dictionary<string, string> { { "Production_Code", "GONE" } }, " and id=" + id);
                form = new CellStacking_List_Details_frm { edit = id };
                form.Show();
                TestEnv.Click(form, "button1_Click");
                Assert.Equal("修改成功", Last);
                head = Rows("CellStackingInfo", " and id=" + id).Rows[0];
                Assert.Equal((model, "GONE"), (head["ModelCode"], head["Production_Code"]));

                // A negative id opens the record read-only: a details title, a disabled save
                // button, and the two remaining cells listed.
                form = new CellStacking_List_Details_frm { edit = -id };
                form.Show();
                Assert.Equal(("模组拘紧详情", false, 2), (form.Text, Ctl<Button>(form, "button1").Enabled, Ctl<DataGridView>(form, "dataGridView1").Rows.Count));
            }
            finally
            {
                DelegateHelper.Instance.StackingDataGridViewRefresh -= listen;
            }
        }

        [Fact]
        public void ExportWritesHeadersAndTextFromEitherEntry()
        {
            TestEnv.Init();
            var table = new DataTable();
            table.Columns.Add("档位");
            table.Columns.Add("电压", typeof(double));
            table.Rows.Add("1", 3.2);
            table.Rows.Add("NG", 3.05);
            string path = Path.Combine(Path.GetTempPath(), TestEnv.Unique("red") + ".xlsx");
            // The third argument names the columns whose header is written in red.
            GenericHelp.ExportToExcel(table, path, new List<string> { "电压" });
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // Row 3 is the second data row. Its Value is the string "3.05" and not a double,
                // so values are written as text.
                Assert.Equal(("档位", "电压", "3.05"), (sheet.Cells[1, 1].Text, sheet.Cells[1, 2].Text, sheet.Cells[3, 2].Value));
                // FFFF0000 is opaque red in ARGB.
                Assert.Equal("FFFF0000", sheet.Cells[1, 2].Style.Font.Color.Rgb);
                // An unset font color may read as null, so it is compared as "".
                Assert.NotEqual("FFFF0000", sheet.Cells[1, 1].Style.Font.Color.Rgb ?? "");
            }

            var form = new Form();
            var grid = new DataGridView { DataSource = table };
            form.Controls.Add(grid);
            form.Show();
            // A hidden column is left out of the grid export, so only 电压 is expected in the sheet.
            grid.Columns[0].Visible = false;
            (bool? excel, string msg) result = (null, null);
            DataTable shown = SaveAs(Path.Combine(Path.GetTempPath(), TestEnv.Unique("dgv") + ".xlsx"), () => result = grid.ExcelExport());
            // ExcelExport reports success as true with an empty message.
            Assert.Equal((true, ""), result);
            Assert.Equal(new[] { "电压" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "3.2", "3.05" }, shown.Rows.Cast<DataRow>().Select(r => r[0]));
            form.Close();
        }
    }
}
