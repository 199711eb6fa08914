/*
 * Drives the numbering and quality-standard screens through TestEnv and checks both the messages
 * they show and the rows they leave in the database. Helpers read private controls by field name,
 * take the last recorded message, and write RUL_Sequence rules with a chosen counter and last
 * issue time, so period resets can be set up without waiting for a day, month or year to pass.
 * Every test calls TestEnv.Init first and builds its codes and names with TestEnv.Unique, so
 * repeated runs do not collide with earlier rows. The serial, composition and XPar tests also draw
 * numbers in parallel and count the distinct results. The quality-standard tests build a header
 * and its detail items through QCRule_Details_frm and check that a refused write stores neither.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYTELIO.Func.FreesqlDB;
using CYTELIO.Models;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// Serial-number rules, code compositions, quality standards and the numbering they rest on.
    /// </summary>
    public class CodeRuleTests
    {
        /// <summary>
        /// Reads a form's private field through TestEnv.Field, so name must match the field
        /// declared in the form, not the control's caption.
        /// </summary>
        private static T Ctl<T>(object form, string name)
        {
            return TestEnv.Field<T>(form, name);
        }

        /// <summary>
        /// Enumerable.Last throws on an empty sequence, so this is only read after an action that
        /// is expected to record a message.
        /// </summary>
        private static string Last => TestEnv.Messages.Last();

        /// <summary>
        /// where is a SQL fragment that begins with " and"; order, when given, is a whole clause
        /// such as "order by ID".
        /// </summary>
        private static DataTable Rows(string table, string where, string order = "")
        {
            return new PublicModelTables(table).get_list(where, order);
        }

        private static DataGridViewRow GridRow(Form form, string column, string value)
        {
            // Single throws unless exactly one grid row has the value in that column, so each test
            // matches rows by its unique code or name.
            return Ctl<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].Value.ToString() == value);
        }

        /// <summary>
        /// A rule as Base_Code_frm stores it, with its counter and last issue time set directly.
        /// </summary>
        private static void Rule(string code, string format, int reset, int next, DateTime last)
        {
            // Length is fixed at 4 and InitValue at 1; NowSeqValue is the next number the rule
            // will hand out, so Rule(code, f, 2, 7, now.Date) makes the first draw end in 0007.
            var m = new M_RUL_Sequence();
            var vals = new Dictionary<string, string>
            {
                { "SeqCode", code }, { "Length", "4" }, { "DataFormat", format }, { "ResetType", reset.ToString() },
                { "NowSeqValue", next.ToString() }, { "InitValue", "1" }, { "DateMax", last.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            // Updates the rule when SeqCode already exists, so a fixed code such as Q can be
            // rewritten on later runs instead of duplicated.
            if (m.check_exist(" and SeqCode='" + code + "'"))
            {
                m.update_db(vals, " and SeqCode='" + code + "'");
            }
            else
            {
                m.insert_db(vals);
            }
        }

        private static string Next(string code)
        {
            // For a SeqCode with no rule, serial_number returns "" here together with a "msg"
            // entry, which the period test checks.
            return new M_RUL_Sequence().serial_number(code)["serial_number"];
        }

        [Fact]
        public void RulesAreAddedListedEditedAndDeleted()
        {
            TestEnv.Init();
            var form = new Base_Code_frm();
            form.Show();
            // Submitting with no code entered must be refused with the prompt to enter a code.
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("请输入编号", Last);

            string code = TestEnv.Unique("R");
            Ctl<TextBox>(form, "txt_SeqCode").Text = code;
            Ctl<TextBox>(form, "txt_Length").Text = "4";
            // Year and day ticked with length 4 should store the format code<YYYY><dd><XXXX> and
            // ResetType 2, which the grid shows as the daily reset.
            Ctl<CheckBox>(form, "cb_year").Checked = true;
            Ctl<CheckBox>(form, "cb_day").Checked = true;
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("添加成功", Last);
            var rule = new M_RUL_Sequence().get_item(" and SeqCode='" + code + "'");
            Assert.Equal(code + "<YYYY><dd><XXXX>", rule["DataFormat"]);
            Assert.Equal("2", rule["ResetType"]);
            Assert.Equal("按日归零", GridRow(form, "ID", rule["id"]).Cells["归零方式"].Value);

            // Submitting the same SeqCode again must be refused with a message that names the
            // code, so the length 3 typed here is never stored.
            Ctl<TextBox>(form, "txt_SeqCode").Text = code;
            Ctl<TextBox>(form, "txt_Length").Text = "3";
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("产品编码" + code + "已经添加", Last);

            var grid = Ctl<DataGridView>(form, "dataGridView1");
            // The context-menu handlers act on the grid's current cell, so the row is selected
            // before every menu action.
            grid.CurrentCell = GridRow(form, "ID", rule["id"]).Cells["ID"];
            TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
            // Edit mode loads the stored rule back into the form, so the length reads 4 again.
            Assert.Equal("4", Ctl<TextBox>(form, "txt_Length").Text);
            // Swapping day for month should rebuild the format with <MM>, set ResetType 3 and put
            // the stored counter back at 1.
            Ctl<CheckBox>(form, "cb_day").Checked = false;
            Ctl<CheckBox>(form, "cb_month").Checked = true;
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("保存成功", Last);
            rule = new M_RUL_Sequence().get_item(" and id=" + rule["id"]);
            Assert.Equal(code + "<YYYY><MM><XXXX>", rule["DataFormat"]);
            Assert.Equal("3", rule["ResetType"]);
            Assert.Equal("1", rule["NowSeqValue"]);

            grid.CurrentCell = GridRow(form, "ID", rule["id"]).Cells["ID"];
            TestEnv.Click(form, "禁用ToolStripMenuItem_Click");
            Assert.Equal("停用成功", Last);
            // ISRUNNING comes back as a bool column: disabling clears it and enabling sets it
            // again.
            Assert.False((bool)Rows("RUL_Sequence", " and id=" + rule["id"]).Rows[0]["ISRUNNING"]);
            grid.CurrentCell = GridRow(form, "ID", rule["id"]).Cells["ID"];
            TestEnv.Click(form, "启用ToolStripMenuItem_Click");
            Assert.True((bool)Rows("RUL_Sequence", " and id=" + rule["id"]).Rows[0]["ISRUNNING"]);

            grid.CurrentCell = GridRow(form, "ID", rule["id"]).Cells["ID"];
            TestEnv.Click(form, "删除ToolStripMenuItem_Click");
            Assert.False(new M_RUL_Sequence().check_exist(" and id=" + rule["id"]));
            // Calls each menu handler with no grid row to act on, after the rule has been deleted.
            TestEnv.ClickOnEmptyGrid(form, "修改此项ToolStripMenuItem_Click", "禁用ToolStripMenuItem_Click", "启用ToolStripMenuItem_Click", "删除ToolStripMenuItem_Click");
            form.Close();
        }

        [Fact]
        public void SerialNumbersResetByPeriodArePaddedAndNeverRepeat()
        {
            TestEnv.Init();
            // now is read once so the expected date part and every last issue time come from the
            // same moment.
            DateTime now = DateTime.Now;
            string today = now.ToString("yyyyMMdd");
            // reset type, last issue, expected counter: a new period starts again at 1, the same period goes on from 7
            var cases = new (int Reset, DateTime Last, int Counter)[]
            {
                (2, now.AddDays(-1), 1), (2, now.Date, 7),
                (3, now.AddMonths(-1), 1), (3, new DateTime(now.Year, now.Month, 1), 7),
                (4, now.AddYears(-1), 1), (4, new DateTime(now.Year, 1, 1), 7),
                (1, now.AddYears(-2), 7)
            };
            // ResetType 2 resets by day, 3 by month, 4 by year, and 1 never resets; a last issue
            // in an earlier period restarts at 1, one in the current period continues from 7, and
            // (3, first of this month) gives code+today+0007 then 0008.
            foreach (var c in cases)
            {
                string code = TestEnv.Unique("S");
                // The format holds year, month and day, so each serial is the code, then yyyyMMdd,
                // then four digits.
                Rule(code, code + "<YYYY><MM><dd><XXXX>", c.Reset, 7, c.Last);
                Assert.Equal(code + today + c.Counter.ToString("0000"), Next(code));
                Assert.Equal(code + today + (c.Counter + 1).ToString("0000"), Next(code));
            }

            string wide = TestEnv.Unique("P");
            // <XX> asks for two digits but a counter of 123 is not cut down: the expected serial
            // is the code, the month and then 123.
            Rule(wide, wide + "<MM><XX>", 4, 123, now);
            Assert.Equal(wide + now.ToString("MM") + "123", Next(wide));

            // numbers drawn at the same moment from several stations are all different
            string shared = TestEnv.Unique("C");
            Rule(shared, shared + "<XXXX>", 1, 1, now);
            var drawn = new System.Collections.Concurrent.ConcurrentBag<string>();
            // Six draws run at once on one rule; dropping empty results and requiring six distinct
            // values means every draw must succeed and no two may match.
            System.Threading.Tasks.Parallel.For(0, 6, i => drawn.Add(Next(shared)));
            Assert.Equal(6, drawn.Where(n => n != "").Distinct().Count());

            var missing = new M_RUL_Sequence().serial_number(TestEnv.Unique("NONE"));
            Assert.Equal("", missing["serial_number"]);
            Assert.Contains("不存在", missing["msg"]);
        }

        /// <summary>
        /// Picks corporation Z4 and product type P from the combo data sources, calls
        /// Combox_SelectedIndexChanged directly, then submits the name and serial width.
        /// </summary>
        private static void Compose(Compose_Info_frm form, string name, string snCount)
        {
            foreach (var pick in new[] { ("CB_corporation", "Z4"), ("CB_product_type", "P") })
            {
                var box = Ctl<ComboBox>(form, pick.Item1);
                // First throws if the segment codes are not in the combo's list, which is why the
                // test seeds Code_info before opening the form.
                box.SelectedItem = ((List<Describe>)box.DataSource).First(d => d.code == pick.Item2);
            }
            TestEnv.Call(form, "Combox_SelectedIndexChanged", form, EventArgs.Empty);
            Ctl<TextBox>(form, "T_Name").Text = name;
            Ctl<TextBox>(form, "TB_SnCount").Text = snCount;
            TestEnv.Click(form, "BTN_submit_Click");
        }

        [Fact]
        public void CompositionsAreSavedEditedIssuedAndDeleted()
        {
            TestEnv.Init();
            var segments = new PublicModelTables("Code_info");
            // Z4 is stored as segment type 1 and P as type 2, each inserted only when missing, so
            // repeated runs reuse the existing rows.
            foreach (var s in new[] { ("Z4", "Issue4", "1"), ("P", "Pack", "2") })
            {
                if (!segments.check_exist(" and Code='" + s.Item1 + "' and Type=" + s.Item3))
                {
                    segments.insert_db(new Dictionary<string, string> { { "Code", s.Item1 }, { "Describe", s.Item2 }, { "Type", s.Item3 } });
                }
            }
            var form = new Compose_Info_frm();
            form.Show();
            // A submit with nothing composed must be refused before anything is saved.
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("组成码不能为空！", Last);

            string a = TestEnv.Unique("A"), b = TestEnv.Unique("B");
            Compose(form, a, "4");
            Assert.Equal("提交成功", Last);
            Compose(form, b, "6");
            DataTable rows = Rows("Composition_Code_Info", " and CodeName in ('" + a + "','" + b + "')", "order by ID");
            // Two names may share the same composed code Z4P; each is saved as its own row, read
            // back in ID order.
            Assert.Equal(new[] { "Z4P", "Z4P" }, rows.Rows.Cast<DataRow>().Select(r => r["Code"].ToString()));
            // Describe joins the segment descriptions, each one prefixed with "/".
            Assert.Equal("/Issue4/Pack", rows.Rows[0]["Describe"]);
            Assert.Equal(6, rows.Rows[1]["SnCount"]);
            // DateTimeY stays empty on a freshly saved composition.
            Assert.Equal("", rows.Rows[0]["DateTimeY"].ToString());

            var grid = Ctl<DataGridView>(form, "dataGridView1");
            int index = GridRow(form, "物料编码简称", a).Index;
            // A right-button mouse down on a cell of row a loads that composition for editing, so
            // the next submit saves it as an edit.
            TestEnv.Call(form, "dataGridView1_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(1, index, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Ctl<TextBox>(form, "T_Name").Text = a + "x";
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("修改成功", Last);
            // The edit renames the row and keeps its serial width of 4.
            Assert.Equal(4, Rows("Composition_Code_Info", " and CodeName='" + a + "x'").Rows[0]["SnCount"]);

            DataGridViewRow row = GridRow(form, "物料编码简称", a + "x");
            // Column 0 is the tick box; the current cell is moved to b, while only a+"x" is ticked
            // when button1 is pressed.
            row.Cells[0].Value = true;
            grid.CurrentCell = GridRow(form, "物料编码简称", b).Cells[1];
            // After two presses the Serial_Number_Info row for the ticked composition is expected
            // to hold today's yyyyMMdd date and Number 2.
            TestEnv.Click(form, "button1_Click");
            TestEnv.Click(form, "button1_Click");
            DataTable issued = Rows("Serial_Number_Info", " and CodeName='" + a + "x'");
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), issued.Rows[0]["CreateTime"]);
            Assert.Equal(2, issued.Rows[0]["Number"]);

            GridRow(form, "物料编码简称", b).Cells[0].Value = true;
            // Answers the delete confirmation with OK.
            TestEnv.Answer = DialogResult.OK;
            // a+"x" is still ticked from the issuing step and b is ticked now, so both rows must
            // be gone.
            TestEnv.Click(form, "BTN_Del_Click");
            Assert.Equal("删除成功!", Last);
            Assert.Equal(0, Rows("Composition_Code_Info", " and CodeName in ('" + a + "x','" + b + "')").Rows.Count);
            form.Close();
        }

        [Fact]
        public void CompositionSerialsAndCodesCountPerPeriodAndPad()
        {
            TestEnv.Init();
            string day = DateTime.Now.ToString("yyyyMMdd"), year = DateTime.Now.ToString("yyyy");
            string name = TestEnv.Unique("N");
            // The composition is written directly with a serial width of 6.
            new PublicModelTables("Composition_Code_Info").insert_db(new Dictionary<string, string> { { "Code", "Z4P" }, { "CodeName", name }, { "SnCount", "6" } });
            // Yesterday's row with Number 9 makes today start again: the first two serials end in
            // 000001 and 000002, and the next call continues at 000003.
            new PublicModelTables("Serial_Number_Info").insert_db(new Dictionary<string, string>
            {
                { "CreateTime", DateTime.Now.AddDays(-1).ToString("yyyyMMdd") }, { "CodeName", name }, { "Code", "Z4P" }, { "Number", "9" }
            });
            Assert.Equal(new[] { "Z4P" + day + "000001", "Z4P" + day + "000002" }, CreateSerialNumber.InsertNumber(name, 2));
            Assert.Equal(new[] { "Z4P" + day + "000003" }, CreateSerialNumber.InsertNumber(name, 1));
            // A composition name that does not exist yields an empty list.
            Assert.Empty(CreateSerialNumber.InsertNumber(TestEnv.Unique("none"), 1));

            // the other overload pads to 4 and starts a day at 0000
            string other = TestEnv.Unique("M");
            // The overload taking count, name and prefix pads to four digits and starts each day
            // at 0000.
            Assert.Equal(new[] { "X" + day + "0000", "X" + day + "0001" }, CreateSerialNumber.InsertNumber(2, other, "X"));
            Assert.Equal(new[] { "X" + day + "0002" }, CreateSerialNumber.InsertNumber(1, other, "X"));

            // serials drawn at the same moment from several stations are all different
            var drawn = new System.Collections.Concurrent.ConcurrentBag<string>();
            System.Threading.Tasks.Parallel.For(0, 6, i => drawn.Add(CreateSerialNumber.InsertNumber(name, 1).Single()));
            System.Threading.Tasks.Parallel.For(0, 6, i => drawn.Add(CreateSerialNumber.InsertNumber(1, other, "X").Single()));
            // Twelve single serials drawn in parallel from both overloads must all differ.
            Assert.Equal(12, drawn.Distinct().Count());

            string type = TestEnv.Unique("T");
            // An XPar row for last year with NumBerValue 9 makes the default yearly code restart
            // at 000001.
            FreesqlDBFunc.SqlService.Insert(new XPar { Types = type, DaysTime = (DateTime.Now.Year - 1).ToString(), NumBerValue = 9, CreationTime = DateTime.Now }).ExecuteIdentity();
            Assert.Equal(type + year + "000001", XparHelper.GetNextCode(FreesqlDBFunc.SqlService, type));
            Assert.Equal(type + year + "000002", XparHelper.GetNextCode(FreesqlDBFunc.SqlService, type));
            // With width 2 and format yyyyMMdd the same type restarts at 01, so the counter
            // follows the date text being built as well as the type.
            Assert.Equal(type + day + "01", XparHelper.GetNextCode(FreesqlDBFunc.SqlService, type, 2, "yyyyMMdd"));
            System.Threading.Tasks.Parallel.For(0, 6, i => drawn.Add(XparHelper.GetNextCode(FreesqlDBFunc.SqlService, type)));
            // The six parallel XPar codes must differ from each other and from the twelve serials
            // already drawn.
            Assert.Equal(18, drawn.Distinct().Count());
            // Removes the composition written by this test; the serial rows it drew are left in
            // place.
            new PublicModelTables("Composition_Code_Info").delete(" and CodeName='" + name + "'");
        }

        /// <summary>
        /// Ensures the incoming-inspection type exists and that rule Q, with a daily reset and four
        /// digits, is present, then returns that type's id.
        /// </summary>
        private static int TypeId()
        {
            var types = new PublicModelTables("InspecStandardType");
            if (!types.check_exist(" and ISTypeName=N'来料检验'"))
            {
                types.insert_db(new Dictionary<string, string> { { "ISTypeName", "来料检验" } });
            }
            if (!new M_RUL_Sequence().check_exist(" and SeqCode='Q'"))
            {
                // A new standard takes its ISCode from rule Q, which is why the test expects codes
                // that start with Q and today's date.
                Rule("Q", "Q<YYYY><MM><dd><XXXX>", 2, 1, DateTime.Now);
            }
            return int.Parse(types.get_item(" and ISTypeName=N'来料检验'")["ISTypeId"]);
        }

        /// <summary>
        /// Type is "Insert" or "Edit"; a null name leaves the header fields empty, which suits an
        /// edit that loads the stored header or a check that needs no type chosen.
        /// </summary>
        private static QCRule_Details_frm Standard(string type, string code, string name)
        {
            int typeId = TypeId();
            var form = new QCRule_Details_frm { Type = type, ISCode = code };
            form.Show();
            if (name != null)
            {
                Ctl<TextBox>(form, "Txt_ISName").Text = name;
                Ctl<TextBox>(form, "Txt_ExecutiveStandard").Text = "STD-01";
                Ctl<ComboBox>(form, "CB_ISType").SelectedValue = typeId;
            }
            return form;
        }

        /// <summary>
        /// Adds a detail item: a text item when text is given, else a range min~max.
        /// </summary>
        private static void Item(QCRule_Details_frm form, string name, string text, string min = "", string max = "")
        {
            Ctl<TextBox>(form, "Txt_ItemName").Text = name;
            // RB_Number marks a range item and RB_Text a text item, and Txt_IndexReq holds the
            // text requirement.
            Ctl<RadioButton>(form, text == null ? "RB_Number" : "RB_Text").Checked = true;
            Ctl<TextBox>(form, "Txt_IndexReq").Text = text ?? "";
            Ctl<TextBox>(form, "Txt_MinValue").Text = min;
            Ctl<TextBox>(form, "Txt_MaxValue").Text = max;
            Ctl<TextBox>(form, "Txt_InsDevice").Text = "万用表";
            TestEnv.Click(form, "Btn_Details_Click");
        }

        private static DataTable Details(string code)
        {
            // Details come back ordered by SNO, so the asserted order is the stored numbering.
            return Rows("QualityInspectionStandardDetailInfo", " and ISCode='" + code + "'", "order by SNO");
        }

        [Fact]
        public void StandardIsCreatedWithItsItemsAndEdited()
        {
            TestEnv.Init();
            string name = TestEnv.Unique("电芯来料");
            var form = Standard("Insert", "", name);
            // Saving a standard with no detail items must be refused.
            TestEnv.Click(form, "Btn_Insert_Click");
            Assert.Equal("请添加质检标准明细", Last);
            Item(form, "外观", "无划伤");
            Item(form, "电压", null, "3.2", "3.4");
            Item(form, "内阻", null, "0.1", "0.5");
            // The 顺序 column numbers the items 1, 2 and 3 in the order they were added.
            Assert.Equal(new[] { "1", "2", "3" }, Ctl<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顺序"].Value.ToString()));
            var blank = Standard("Insert", "", null);
            Item(blank, "外观", "无划伤");
            // The blank form has an item but no inspection type, so it is refused with the prompt
            // to choose a type.
            TestEnv.Click(blank, "Btn_Insert_Click");
            Assert.Equal("请选择检验类型", Last);
            blank.Close();
            TestEnv.Click(form, "Btn_Insert_Click");
            Assert.Equal("操作成功", Last);
            // A successful save closes and disposes the form.
            Assert.True(form.IsDisposed);

            var header = new PublicModelTables("QualityInspectionStandardInfo").get_item(" and ISName=N'" + name + "'");
            string code = header["ISCode"];
            Assert.StartsWith("Q" + DateTime.Now.ToString("yyyyMMdd"), code);
            Assert.Equal("Normal", header["Status"]);
            DataTable items = Details(code);
            Assert.Equal(new[] { "外观", "电压", "内阻" }, items.Rows.Cast<DataRow>().Select(r => r["ItemName"].ToString()));
            // Text items are stored with ISItemType 2 and range items with 1, and the bounds come
            // back as decimals 3.2 and 3.4.
            Assert.Equal(new object[] { 2, "无划伤", 1, 3.2m, 3.4m }, new[] { items.Rows[0]["ISItemType"], items.Rows[0]["IndexReq"], items.Rows[1]["ISItemType"], items.Rows[1]["MinValue"], items.Rows[1]["MaxValue"] });

            var edit = Standard("Edit", code, null);
            Assert.Equal(name, Ctl<TextBox>(edit, "Txt_ISName").Text);
            Ctl<TextBox>(edit, "Txt_Remark").Text = "改版";
            // after 删除此项 the items are numbered 1..n, so the next one added takes a number of its own
            DataGridView grid = Ctl<DataGridView>(edit, "dataGridView1");
            // Row 1 is 电压; after it is deleted the remaining items are renumbered, so 内阻 becomes 2
            // and the new 重量 takes 3.
            grid.CurrentCell = grid.Rows[1].Cells["顺序"];
            TestEnv.Click(edit, "删除ToolStripMenuItem_Click");
            Item(edit, "重量", "≤5kg");
            TestEnv.Click(edit, "Btn_Insert_Click");
            Assert.Equal("操作成功", Last);
            Assert.Equal("改版", new PublicModelTables("QualityInspectionStandardInfo").get_item(" and ISCode='" + code + "'")["Remark"]);
            Assert.Equal(new[] { "1外观", "2内阻", "3重量" }, Details(code).Rows.Cast<DataRow>().Select(r => r["SNO"] + "" + r["ItemName"]));
        }

        [Fact]
        public void StandardIsWrittenAllOrNothing()
        {
            TestEnv.Init();
            // a range item left without bounds sends '' to a decimal column: the whole standard is refused
            string name = TestEnv.Unique("电芯来料");
            var form = Standard("Insert", "", name);
            Item(form, "外观", "无划伤");
            Item(form, "电压", null);
            // The refused save leaves the form open.
            TestEnv.Click(form, "Btn_Insert_Click");
            Assert.False(form.IsDisposed);
            // An ISCode is already assigned on the form, yet neither a header nor any detail row
            // with that code may be stored.
            Assert.NotEqual("", form.ISCode);
            Assert.False(new PublicModelTables("QualityInspectionStandardInfo").check_exist(" and ISCode='" + form.ISCode + "'"));
            Assert.Equal(0, Details(form.ISCode).Rows.Count);
            form.Close();

            // the same mistake in an edit leaves the stored standard as it was
            form = Standard("Insert", "", name);
            Item(form, "外观", "无划伤");
            TestEnv.Click(form, "Btn_Insert_Click");
            // Opens the stored standard for editing; the Remark change and the boundless range
            // item must both be lost together.
            var edit = Standard("Edit", form.ISCode, null);
            Ctl<TextBox>(edit, "Txt_Remark").Text = "改版";
            Item(edit, "电压", null);
            TestEnv.Click(edit, "Btn_Insert_Click");
            // The stored Remark is still empty and the only item is still 外观.
            Assert.Equal("", new PublicModelTables("QualityInspectionStandardInfo").get_item(" and ISCode='" + form.ISCode + "'")["Remark"]);
            Assert.Equal(new[] { "外观" }, Details(form.ISCode).Rows.Cast<DataRow>().Select(r => r["ItemName"].ToString()));
            edit.Close();
        }
    }
}
