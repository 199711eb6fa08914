using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace CYTELIO.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// The echo answers with JSON naming the request's method, body, content type and query
        /// values, which the tests search as text.
        /// </summary>
        private const string Echo = "http://127.0.0.1:8099/api/echo";

        [Fact]
        public void MessagePushReachesTheNailingService()
        {
            string text = TestEnv.Unique("上料完成");
            // A reply code of 0 marks the push as accepted, and the service then lists it with the
            // line, text and product number fields.
            Assert.Contains("\"code\":0", HttpHelper.MessagePush("L01", text, "P10"));
            string got = HttpHelper.Get("http://127.0.0.1:8099/api/ProductNailing/Messages");
            Assert.Contains("{\"ProductLine\":\"L01\",\"MessageContent\":\"" + text + "\",\"producisnum\":\"P10\"}", got);
        }

        [Fact]
        public async Task HttpCallsCarryTheirDataBothWays()
        {
            string v = TestEnv.Unique("值");
            // The body is matched with its quotes escaped because the echo nests it inside a JSON
            // string.
            Assert.Contains("\"body\":\"{\\\"a\\\":\\\"" + v + "\\\"}\"", HttpHelper.PostJson(Echo, "{\"a\":\"" + v + "\"}"));
            string post = HttpHelper.Post(Echo, "x=" + v, new Dictionary<string, string> { { "Content-Type", "text/plain" }, { "X-Line", "L01" } });
            Assert.Contains("\"contentType\":\"text/plain\"", post);
            Assert.Contains("\"body\":\"x=" + v + "\"", post);
            Assert.Contains("\"q\":\"" + v + "\"", HttpHelper.Get(Echo + "?q=" + v));
            Assert.Contains("\"q\":\"" + v + "\"", await HttpHelper.GetAsync(Echo + "?q=" + v));
            Assert.Contains("\"method\":\"POST\"", await HttpHelper.PostAsync(Echo, new { a = v }));
            Assert.Contains("\"q\":\"" + v + "\"", GenericHelp.curl_get(Echo + "?q=" + v));
            Assert.Contains("\"body\":\"a=" + v + "\"", GenericHelp.curl_post(Echo, "a=" + v));
            Assert.Contains("\"body\":\"[" + v + "]\"", GenericHelp.curl_post_json(Echo, "[" + v + "]"));
            // A 404 comes back from GetAsync as HttpRequestException with the status in its
            // message.
            Exception ex = await Assert.ThrowsAsync<HttpRequestException>(() => HttpHelper.GetAsync("http://127.0.0.1:8099/api/none"));
            Assert.Contains("404", ex.Message);
        }

        [Fact]
        public void QrImageDecodesToTheText()
        {
            string text = TestEnv.Unique("PACK-电池-");
            Bitmap b = QR_coder.code(text, 5, 4, null, 0, 0, true);
            // A version 5 code is 17 + 4 × 5 = 37 modules wide; with the 8 added modules and 4
            // pixels each, (37 + 8) × 4 = 180.
            Assert.Equal((17 + 4 * 5 + 8) * 4, b.Width);
            Assert.Equal(text, new ZXing.BarcodeReader().Decode(b).Text);
            // 200 digits do not fit a version 1 code, so encoding throws with the fixed version in
            // the message.
            Exception ex = Assert.ThrowsAny<Exception>(() => QR_coder.code(new string('9', 200), 1, 4, null, 0, 0, true));
            Assert.Contains("FixedVersion=1", ex.Message);
        }

        [Fact]
        public void SqliteFileTakesAndGivesRows()
        {
            var db = new DB_SqLite { dbStr = Path.Combine(Path.GetTempPath(), "issue10.db") };
            string name = TestEnv.Unique("电芯");
            db.Alter_Data("create table if not exists cell (id integer primary key, name text)");
            Assert.Equal(1, db.Alter_Data("insert into cell (name) values ('" + name + "')"));
            Assert.Equal(1, db.Get_DataTabel("select * from cell where name='" + name + "'").Rows.Count);
            // A failing statement returns 0 and a failing query null instead of throwing; the
            // error text goes to the day log.
            Assert.Equal(0, db.Alter_Data("insert into nosuch values (1)"));
            Assert.Null(db.Get_DataTabel("select * from nosuch"));
            Assert.Contains("no such table: nosuch", File.ReadAllText(LogFile()));
        }

        private static _adoModel_ORACLE OracleTable()
        {
            // Creates the table behind the model's cell_info; "if not exists" lets reruns reuse
            // the file.
            new DB_SqLite { dbStr = Path.Combine(Path.GetTempPath(), "oracle_" + GenericHelp.get_cfg_value("ORACLE_SID") + ".db") }
                .Alter_Data("create table if not exists CELL_INFO (ID integer primary key autoincrement, NAME varchar(50), GRADE varchar(10))");
            return new _adoModel_ORACLE { table_name = "cell_info" };
        }

        [Fact]
        public void OracleCallsListInsertUpdateDelete()
        {
            TestEnv.Init();
            _adoModel_ORACLE m = OracleTable();
            // The apostrophe checks that quoted text survives insert and read.
            string name = TestEnv.Unique("O'电芯");
            int id = m.insert_db(new Dictionary<string, string> { { "NAME", name }, { "GRADE", "A" } });
            Assert.True(m.update_db(new Dictionary<string, string> { { "GRADE", "B" } }, " and ID=" + id));
            Assert.Equal("B", m.get_item(" and ID=" + id)["grade"]);
            Assert.Equal(name, m.get_list(" and GRADE='B'", "order by ID desc").Rows[0]["NAME"]);
            Assert.True(m.update_sql("update cell_info set GRADE='b' where ID=" + id));
            Assert.Equal("b", m.get_item(" and ID=" + id)["grade"]);
            Assert.Single(m.get_sql_list("select * from cell_info where GRADE='b' and ID=" + id).Rows);
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), m.get_stime());
            Assert.True(m.delete_item(id.ToString()));
            Assert.False(m.check_exist(" and ID=" + id));
            // A bad column gives an empty table and a shown message instead of an exception.
            Assert.Empty(m.get_list(" and NOCOL=1").Rows);
            Assert.Contains(TestEnv.Messages, s => s.Contains("no such column: NOCOL"));
        }

        [Fact]
        public void OraclePagingKeepsTheOrderAndNewIdsAreTheInsertedRows()
        {
            _adoModel_ORACLE m = OracleTable();
            string batch = TestEnv.Unique("B");
            var ids = Enumerable.Range(1, 3).Select(i => m.insert_db(new Dictionary<string, string> { { "NAME", batch + i } })).ToList();
            // The returned ids are distinct and ascending, so each insert returns its own row's
            // id.
            Assert.Equal(ids.OrderBy(i => i), ids.Distinct());
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(batch + (i + 1), m.get_item(" and ID=" + ids[i])["NAME"]);
            }
            string where = " and NAME like '" + batch + "%'";
            // A limit of 2 on a descending order gives the last two ids; 0 returns all three rows.
            Assert.Equal(new[] { ids[2], ids[1] }, m.get_list(where, "order by ID desc", 2).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["ID"])));
            Assert.Equal(3, m.get_list(where, "order by ID", 0).Rows.Count);
        }

        [Fact]
        public void CheckBoxesFilledFromARowFollowItsBitAndNumber()
        {
            var dt = new System.Data.DataTable();
            dt.Columns.Add("IsUse", typeof(bool));
            dt.Columns.Add("State", typeof(int));
            dt.Rows.Add(DBNull.Value, 0);
            dt.Rows.Add(true, 1);
            var boxes = new[] { new System.Windows.Forms.CheckBox { Name = "chk_IsUse" }, new System.Windows.Forms.CheckBox { Name = "chk_State" } };
            // Each box is found by chk_ plus its column: DBNull and 0 leave it unchecked, true and
            // 1 check it.
            dt.Rows[0].SetDataRowValueToControls(boxes);
            Assert.Equal(new[] { false, false }, boxes.Select(b => b.Checked));
            dt.Rows[1].SetDataRowValueToControls(boxes);
            Assert.Equal(new[] { true, true }, boxes.Select(b => b.Checked));
        }

        [Fact]
        public void TxtFileIsCreatedWithItsContentAndReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), TestEnv.Unique("txt"));
            // The first call creates the file with the text and returns empty; the second returns
            // the stored text although the text passed is empty.
            Assert.Equal("", GenericHelp.GetTxtFile(dir, "a.txt", "内容"));
            Assert.Equal("内容", GenericHelp.GetTxtFile(dir, "a.txt", ""));
        }

        private static string LogFile()
        {
            // Log/ plus year and month without a leading zero, then the day file, relative to the
            // working folder.
            return Path.Combine("Log", DateTime.Now.ToString("yyyyM"), DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
        }

        [Fact]
        public void LogsGoToTheDayFileUnderTheMonthFolder()
        {
            TestEnv.Init();
            string text = TestEnv.Unique("日志");
            Log.WriteTextLog(text);
            // ExceptionTips with 1 only logs; without it the message is also shown, which
            // TestEnv.Messages records.
            Log.ExceptionTips(new InvalidOperationException(text + "-1"), 1);
            Log.ExceptionTips(new InvalidOperationException(text + "-0"));
            string log = File.ReadAllText(LogFile());
            Assert.Contains(";Message: " + text + "\r\n", log);
            Assert.Contains("Message:" + text + "-1;", log);
            Assert.Contains("Message:" + text + "-0;", log);
            Assert.Contains(text + "-0", TestEnv.Messages);
            Assert.DoesNotContain(text + "-1", TestEnv.Messages);
            var info = new InfoLog();
            info.Log(text);
            info.LogError(text + "!");
            // Log writes in black and LogError in red.
            Assert.Equal(new[] { Color.Black, Color.Red }, info.Logs.Select(l => l.ForeColor));
        }
    }
}
