/*
 * Runs the inspection sheet print and the Excel import and export helpers against the test
 * database and temporary files. Inspection inserts one inspection under a unique id, Print prints
 * it and parses the text the report engine writes beside the template, and the print tests assert
 * the template chosen, the parameters and the sections. Xlsx and Xls write workbooks with EPPlus
 * and NPOI for the ExcelToObject reads, and Map turns the sheets' headers into ProductionPlan_Info
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYTELIO.Func.FreesqlDB;
using NPOI.HSSF.UserModel;
using OfficeOpenXml;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// The inspection sheet print (PrintForm → PPrintHelp → report engine), the Excel import calls of
    /// ExcelToObject on .xlsx and .xls, and the grid export through Excel.
    /// </summary>
    public class PrintAndExcelTests
    {
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "cy9tests");

        static PrintAndExcelTests()
        {
            // The program reads its grf/ and out_data/ from Application.StartupPath, which under the test runner is
            // the runner's folder: the build's copies beside the tests are placed there. ./Files/ is the working folder's.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "grf"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "out_data"));
            // Copies only when the folders differ, since copying a file onto itself throws.
            if (Path.GetFullPath(Application.StartupPath) != Path.GetFullPath(bin))
            {
                foreach (string f in Directory.GetFiles(Path.Combine(bin, "grf")))
                {
                    File.Copy(f, Path.Combine(Application.StartupPath, "grf", Path.GetFileName(f)), true);
                }
            }
            // Files is relative to the working folder; the .xls test compares its listing before
            // and after.
            Directory.CreateDirectory("Files");
            Directory.CreateDirectory(Dir);
        }

        public PrintAndExcelTests()
        {
            // xUnit builds a new instance for each test, so every test starts with TestEnv.Init.
            TestEnv.Init();
        }

        /// <summary>
        /// pairs alternate column and value, so its length must be even.
        /// </summary>
        private static int Insert(string table, params string[] pairs)
        {
            var data = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                data[pairs[i]] = pairs[i + 1];
            }
            return new PublicModelTables(table).insert_db(data);
        }

        /// <summary>
        /// An inspection with a production order, two items (stored out of order), and optionally material rows and approvals.
        /// </summary>
        private static string Inspection(bool materials, bool approvals)
        {
            string id = TestEnv.Unique("QC");
            // QualityType stores the type's id; the print shows its name as Parameter6.
            int type = Insert("InspecStandardType", "ISTypeName", "外观检验");
            Insert("Production_Info", "Production_Code", "WO" + id, "Production_Qty", "50", "ProductCode", "P-" + id, "ProductName", "电池包");
            Insert("QualityTestingInfo", "QualityID", id, "QualityName", "首检", "QualityApplyPersonnel", "张三", "QualityMode", "抽检",
                "QualityType", type.ToString(), "ISName", "电池包外观", "OrderCode", "WO" + id, "QualityPersonnel", "李四",
                "QualityState", "合格", "QualityRemarks", "无", "QualityApprovalState", "已审核", "QualityApprovalPersonnel", "王五",
                "ExamineRemarks", "同意");
            Insert("QualityTestDetailedInfo", "QualityID", id, "SNO", "2", "ItemName", "外观", "InsDevice", "目视", "ISItemType", "2",
                "IndexReq", "无划痕", "QualityValue", "无划痕", "QualityResult", "OK");
            // The DetailGrid checks expect SNO 1 first, so the print must order items by SNO.
            Insert("QualityTestDetailedInfo", "QualityID", id, "SNO", "1", "ItemName", "电压", "InsDevice", "万用表", "ISItemType", "1",
                "MinValue", "3.2", "MaxValue", "3.6", "QualityValue", "3.31", "QualityResult", "OK");
            if (materials)
            {
                Insert("QualityTestDetailed", "QualityID", id, "PMNo", "M01", "PMName", "电芯", "PMType", "280Ah", "InspectionQty", "5",
                    "StyleNo", "S1", "UnitName", "个", "ProductNumber", "100");
            }
            if (approvals)
            {
                Insert("Workflow_Approval", "BillCode", id, "ApproveResult", "通过", "Approver", "赵六", "ApproveRemark", "可以", "Department", "品质部");
                Insert("Workflow_Approval", "BillCode", id, "ApproveResult", "通过", "Approver", "孙七", "ApproveRemark", "同意", "Department", "生产部");
            }
            return id;
        }

        /// <summary>
        /// Prints and reads back what the report engine wrote beside the template: parameters, then a [section] of rows each.
        /// </summary>
        private static (Dictionary<string, string> pars, Dictionary<string, List<string>> rows) Print(string id, string title, string template)
        {
            // The engine writes to the template name plus .txt in grf/; deleting it first ensures
            // the file read comes from this print.
            string txt = Path.Combine(Application.StartupPath, "grf", template + ".txt");
            File.Delete(txt);
            new PrintForm().PrintContent(id, title);
            var pars = new Dictionary<string, string>();
            var rows = new Dictionary<string, List<string>>();
            List<string> section = null;
            foreach (string line in File.ReadAllLines(txt))
            {
                // Lines before the first [section] are name=value parameters split at the first
                // '='; a repeated name would throw from Add.
                if (line.StartsWith("["))
                {
                    rows[line.Trim('[', ']')] = section = new List<string>();
                }
                else if (section != null)
                {
                    section.Add(line);
                }
                else
                {
                    pars.Add(line.Substring(0, line.IndexOf('=')), line.Substring(line.IndexOf('=') + 1));
                }
            }
            return (pars, rows);
        }

        [Fact]
        public void PrintContent_PrintsIncomingInspectionWithItemsMaterialsAndApprovals()
        {
            string id = Inspection(true, true);
            // An incoming title with approvals picks IQCQualityTestApprove.grf.
            var (pars, rows) = Print(id, "来料检验单", "IQCQualityTestApprove.grf");

            Assert.Equal("来料检验单", pars["title"]);
            Assert.Equal(id, pars["Parameter1"]);
            Assert.Equal("外观检验", pars["Parameter6"]);
            Assert.Equal("王五", pars["Parameter19"]);
            Assert.False(pars.ContainsKey("Parameter8"));
            // A range item (ISItemType 1) shows 范围 and min~max with four decimals; a text item (2)
            // shows 文本 and its requirement.
            Assert.Equal(new[] { "Field1=1\tField2=电压\tField3=万用表\tField4=范围\tField5=3.2000~3.6000\tField6=3.31\tField7=OK",
                "Field1=2\tField2=外观\tField3=目视\tField4=文本\tField5=无划痕\tField6=无划痕\tField7=OK" }, rows["DetailGrid"]);
            // Quantities print with four decimals: 5 gives 5.0000, 100 gives 100.0000.
            Assert.Equal(new[] { "Field1=M01\tField2=电芯\tField3=280Ah\tField4=5.0000\tField5=S1\tField6=个\tField7=100.0000" }, rows["SubReport1"]);
            // Field2 is the approver, in insertion order; Substring(7) drops "Field2=".
            Assert.Equal(new[] { "赵六", "孙七" }, rows["SubReport2"].Select(r => r.Split('\t')[1].Substring(7)));
            Assert.StartsWith("Field1=通过\tField2=赵六\tField3=\tField4=可以\tField5=品质部", rows["SubReport2"][0]);
        }

        [Fact]
        public void PrintContent_TemplateAndParametersFollowTitleAndApprovals()
        {
            string id = Inspection(false, false);
            Insert("QualityUnqualifiedHaInfo", "QualityID", id);

            // a nonconformity title with nonconformity rows prints (no nameless parameters), with the order fields
            var (pars, rows) = Print(id, "不合格品检验单", "QualityTest.grf");
            Assert.Equal("50", pars["Parameter8"]);
            Assert.Equal("WO" + id, pars["Parameter9"]);
            Assert.Equal("电池包", pars["Parameter11"]);
            Assert.Equal("李四", pars["Parameter14"]);
            // No material or approval rows, so only the item section is printed.
            Assert.Equal(new[] { "DetailGrid" }, rows.Keys);
            Assert.Equal(2, rows["DetailGrid"].Count);

            // a request sheet leaves out the result and approval parameters
            (pars, _) = Print(id, "请检单", "QualityTest.grf");
            Assert.False(pars.Keys.Any(k => k == "Parameter14" || k == "Parameter21"));
            // A request sheet prints exactly 13 parameters.
            Assert.Equal(13, pars.Count);

            // incoming material with no approvals: its material rows, no approval sub-report
            Insert("QualityTestDetailed", "QualityID", id, "PMNo", "M02", "PMName", "壳体");
            (_, rows) = Print(id, "来料请检单", "IQCQualityTest.grf");
            // Material rows but no approvals: SubReport1 and no SubReport2.
            Assert.Equal(new[] { "DetailGrid", "SubReport1" }, rows.Keys);
            Assert.StartsWith("Field1=M02\tField2=壳体", rows["SubReport1"].Single());

            // with approvals the approval template is used
            Insert("Workflow_Approval", "BillCode", id, "ApproveResult", "驳回", "Approver", "赵六");
            (_, rows) = Print(id, "检验单", "QualityTestApprove.grf");
            // Once approvals exist the sheet has no material section, only items and approvals.
            Assert.Equal(new[] { "DetailGrid", "SubReport2" }, rows.Keys);
            Assert.StartsWith("Field1=驳回\tField2=赵六", rows["SubReport2"].Single());
        }

        [Fact]
        public void StartPrint_MissingTemplateGetsItsMessage()
        {
            var print = new PPrintHelp { grfpath = Path.Combine(Dir, "none.grf") };
            print.StartPrint();
            Assert.Contains("打印模板不存在：" + print.grfpath, TestEnv.Messages);
            // No output file is written when the template is missing.
            Assert.False(File.Exists(print.grfpath + ".txt"));
        }

        /// <summary>
        /// A sheet of production plans: header row, then the rows.
        /// </summary>
        private static string Xlsx(string name, params object[][] rows)
        {
            string path = Path.Combine(Dir, name + ".xlsx");
            using (var p = new ExcelPackage())
            {
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // EPPlus cells are 1-based, so rows[r][c] goes to cell (r + 1, c + 1).
                        ws.Cells[r + 1, c + 1].Value = rows[r][c];
                    }
                }
                p.SaveAs(new FileInfo(path));
            }
            return path;
        }

        /// <summary>
        /// The same sheet as Xlsx in .xls through NPOI, whose rows and cells are 0-based; doubles
        /// stay numbers, DateTimes get a yyyy-mm-dd format so they read back as dates, and any
        /// other value must be a string or the cast throws.
        /// </summary>
        private static string Xls(string name, params object[][] rows)
        {
            string path = Path.Combine(Dir, name + ".xls");
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is double d)
                    {
                        row.CreateCell(c).SetCellValue(d);
                    }
                    else if (rows[r][c] is DateTime t)
                    {
                        var cell = row.CreateCell(c);
                        cell.SetCellValue(t);
                        cell.CellStyle = book.CreateCellStyle();
                        cell.CellStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    }
                }
            }
            using (var fs = File.Create(path))
            {
                book.Write(fs);
            }
            return path;
        }

        /// <summary>
        /// Headers the map does not name are dropped on import.
        /// </summary>
        private static readonly Dictionary<string, string> Map = new Dictionary<string, string>
        {
            { "物料编码", "ProductCode" }, { "物料名称", "ProductName" }, { "计划数量", "ProductionPlan_Qty" }
        };

        private static DataTable Plans(string code)
        {
            // Plans whose code starts with the test's unique prefix, in insert order.
            return new PublicModelTables("ProductionPlan_Info").get_list(" and ProductCode like '" + code + "%'", " order by id");
        }

        [Fact]
        public void ExcelImport_InsertsRowsWithSerialNumbersAndThroughInsertDb()
        {
            string code = TestEnv.Unique("P");
            string seq = TestEnv.Unique("S");
            // The sequence's current value is 7, so the two rows get PO plus today's yyyyMMdd and
            // 0007, then 0008.
            Insert("RUL_Sequence", "SeqCode", seq, "DataFormat", "PO<YYYY><MM><dd><XXXX>", "ResetType", "1", "NowSeqValue", "7", "InitValue", "1");
            string path = Xlsx("plans", new object[] { "物料编码", "物料名称", "计划数量", "备注" },
                new object[] { code + "A", "电芯A", 100, "x" }, new object[] { code + "B", "电芯B", 200, "y" });

            // The list names the column to fill and the sequence that numbers it for each row.
            var sqls = ExcelToObject.ExcelToSqlDictionary(path, "ProductionPlan_Info", new List<string> { "ProductionPlan_Code", seq }, Map);
            Assert.True(new PublicModelTables("ProductionPlan_Info").ExecuteSqlTran(sqls));
            string day = DateTime.Now.ToString("yyyyMMdd");
            DataTable dt = Plans(code);
            Assert.Equal(new[] { code + "A|电芯A|100|PO" + day + "0007", code + "B|电芯B|200|PO" + day + "0008" },
                dt.Rows.Cast<DataRow>().Select(r => r["ProductCode"] + "|" + r["ProductName"] + "|" + r["ProductionPlan_Qty"] + "|" + r["ProductionPlan_Code"]));

            // The direct import returns its row count and fills no ProductionPlan_Code, so the
            // fourth plan's code is empty.
            Assert.Equal(2, ExcelToObject.ExcelToDictionary(path, "ProductionPlan_Info", Map));
            Assert.Equal(4, Plans(code).Rows.Count);
            Assert.Equal("", Plans(code).Rows[3]["ProductionPlan_Code"].ToString());
        }

        [Fact]
        public void ExcelReads_TableTextListAndMappedRows()
        {
            string path = Xlsx("read", new object[] { "ProductCode", "ProductName", "ProductionPlan_Qty" },
                new object[] { "P1", "电芯A", 100 }, new object[] { "P2", "电芯B", 200.5 });

            DataTable dt = ExcelToObject.ExcelToTable(path);
            Assert.Equal(new[] { "ProductCode", "ProductName", "ProductionPlan_Qty" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // ExcelToTable keeps the numeric cell a number, while ExcelPackageToTable below gives
            // every cell as text.
            Assert.Equal(200.5, Convert.ToDouble(dt.Rows[1][2]));

            DataTable text = ExcelToObject.ExcelPackageToTable(path);
            Assert.Equal(new[] { "P2", "电芯B", "200.5" }, text.Rows[1].ItemArray);

            var list = ExcelToObject.ExcelToList<ProductionPlan_Info_Model>(Xlsx("list", new object[] { "ProductCode", "ProductionPlan_Qty" },
                new object[] { "P1", 100 }));
            Assert.Equal("P1", list.Single().ProductCode);
            Assert.Equal(100, list.Single().ProductionPlan_Qty);

            var rows = ExcelToObject.ExcelToDictionary(path, new Dictionary<string, string> { { "ProductCode", "物料编码" } });
            // Only the mapped column is kept, under the map's value as key.
            Assert.Equal(new[] { "P1", "P2" }, rows.Select(r => r.Single().Value));
            Assert.Equal("物料编码", rows[0].Single().Key);
        }

        [Fact]
        public void HeaderMapping_UnmappedDroppedUnmatchedRawAndEmptyOrMissingInput()
        {
            string path = Xlsx("map", new object[] { "物料编码", "备注" }, new object[] { "P1", "x" });
            // a header the map does not name is dropped; a map that matches nothing gives the rows as they are
            Assert.Equal("ProductCode", ExcelToObject.ExcelToDictionary(path, Map).Single().Single().Key);
            Assert.Equal(new[] { "物料编码", "备注" }, ExcelToObject.ExcelToDictionary(path, new Dictionary<string, string> { { "无此列", "X" } }).Single().Keys);
            // the SQL for a row holds only mapped columns, each parameter numbered by its row
            var sql = ExcelToObject.ExcelToSqlDictionary(path, "ProductionPlan_Info", new List<string>(), Map).Single();
            Assert.Equal(" INSERT INTO ProductionPlan_Info (ProductCode) VALUES(@ProductCode0)", sql.Key);
            Assert.Equal("P1", sql.Value["@ProductCode0"]);

            string empty = Xlsx("empty", new object[] { "物料编码", "物料名称" });
            // A sheet with only a header gives null SQL and imports 0 rows.
            Assert.Null(ExcelToObject.ExcelToSqlDictionary(empty, "ProductionPlan_Info", new List<string>(), Map));
            Assert.Equal(0, ExcelToObject.ExcelToDictionary(empty, "ProductionPlan_Info", Map));

            string missing = Path.Combine(Dir, "missing.xlsx");
            // A missing file throws with its name in the message for both extensions.
            Assert.Contains("missing.xlsx", Assert.ThrowsAny<Exception>(() => ExcelToObject.ExcelToTable(missing)).Message);
            Assert.Contains("missing.xls", Assert.ThrowsAny<Exception>(() => ExcelToObject.ExcelToList<ProductionPlan_Info_Model>(Path.ChangeExtension(missing, ".xls"))).Message);
        }

        [Fact]
        public void XlsPath_ReadsTheSameRowsThroughAnXlsxCopyThatIsRemoved()
        {
            // The rows mix a number, a date and an empty string so the typing of the .xls reads
            // can be checked.
            string path = Xls("plans", new object[] { "ProductCode", "ProductName", "ProductionPlan_Qty", "addtime" },
                new object[] { "P1", "电芯A", 100d, new DateTime(2024, 3, 5) }, new object[] { "P2", "电芯B", 200.5, "" });
            string[] before = Directory.GetFiles("Files");

            DataTable dt = ExcelToObject.ExcelToTable(path);
            // The date comes back as a DateTime and 100 as a double.
            Assert.Equal(new object[] { "P1", "电芯A", 100d, new DateTime(2024, 3, 5) }, dt.Rows[0].ItemArray);
            Assert.Equal(200.5, Convert.ToDouble(dt.Rows[1][2]));
            Assert.Equal(100, ExcelToObject.ExcelToList<ProductionPlan_Info_Model>(path)[0].ProductionPlan_Qty);
            Assert.Equal("电芯B", ExcelToObject.ExcelToDictionary(path, new Dictionary<string, string> { { "ProductName", "n" } })[1]["n"]);
            // The listing of Files must be unchanged after the reads.
            Assert.Equal(before, Directory.GetFiles("Files"));

            // The empty cell reads back as an empty string.
            Assert.Equal(new[] { "P2", "电芯B", "200.5", "" }, ExcelToObject.ExcelPackageToTable(path).Rows[1].ItemArray);
            Assert.Equal(before, Directory.GetFiles("Files"));
        }

        [Fact]
        public void DgvExportExcel_SavesTheGridAsWorkbookBesideTheExport()
        {
            var dt = new DataTable();
            dt.Columns.Add("物料编码");
            dt.Columns.Add("数量");
            dt.Rows.Add("P1", "100");
            dt.Rows.Add("P2", "");
            var form = new Form();
            var dgv = new DataGridView { Dock = DockStyle.Fill };
            // Two grid-only columns not in dt; the sheet's first two columns must still be dt's.
            dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = "选择" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "备注" });
            form.Controls.Add(dgv);
            form.Show();
            dgv.DataSource = dt;
            string xlsx = Path.Combine(Application.StartupPath, "out_data", "data_list.xlsx");
            File.Delete(xlsx);

            GenericHelp.dgv_export_excel(dgv, dt);
            // The export puts a pb_img_download control on the form while it runs; the loop waits
            // up to 200 × 50 ms = 10 s for it to go.
            for (int i = 0; i < 200 && form.Controls.Find("pb_img_download", false).Length > 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            form.Close();

            using (var p = new ExcelPackage(new FileInfo(xlsx)))
            {
                var ws = p.Workbook.Worksheets[1];
                Assert.Equal("物料编码|数量|P1|100|P2|", string.Join("|", new[] { ws.Cells[1, 1], ws.Cells[1, 2], ws.Cells[2, 1], ws.Cells[2, 2], ws.Cells[3, 1], ws.Cells[3, 2] }.Select(c => c.Text)));
                // The "100" text is written as the number 100 and the empty cell stays empty.
                Assert.Equal(100d, ws.Cells[2, 2].Value);
            }
        }
    }
}
