/*
 * Calls the data layer directly: PublicModelTables reads and writes, transactions through
 * _public_Form._db, named parameters, the dictionary cache, DataTable-to-object mapping, the
 * licence state and the login form. Each test works on rows keyed by a group from TestEnv.Unique,
 * so tests do not see one another's data. The licence test empties SYS_EMPOWER before it starts,
 * and the login test relies on the admin account already being in the database.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Model.Models;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// The data layer as the screens reach it: PublicModelTables/_adoModel_MSSQL → DB_MSSQL → SqlClient, FreeSql, and the login.
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestEnv.Init runs before each one.
        /// </summary>
        public DataLayerTests()
        {
            TestEnv.Init();
        }

        [Fact]
        public void InsertReturnsTheIdentityAndUpdateKeepsToItsWhereFragment()
        {
            PublicModelTables dic = new PublicModelTables("SYS_DIC");
            string group = TestEnv.Unique("G");
            // insert_db returns the new row's identity; two back-to-back inserts are expected to
            // get consecutive ids.
            int first = dic.insert_db(new Dictionary<string, string> { { "GroupId", group }, { "Name", "a" }, { "Value", "1" } });
            int second = dic.insert_db(new Dictionary<string, string> { { "GroupId", group }, { "Name", "b" }, { "Value", "2" } });
            Assert.True(first > 0);
            Assert.Equal(first + 1, second);

            // The where fragment limits the update to the second row, and the apostrophe in the
            // value is stored unchanged, while the first row keeps "1".
            Assert.True(dic.update_db(new Dictionary<string, string> { { "Value", "O'Brien" } }, "and id='" + second + "'"));
            DataTable rows = dic.get_list("and GroupId='" + group + "'", "order by id");
            Assert.Equal(new[] { "1", "O'Brien" }, rows.Rows.Cast<DataRow>().Select(r => r["Value"].ToString()).ToArray());
            // Returned tables keep the database column types, so Sort comes back typed as int.
            Assert.Equal(typeof(int), rows.Columns["Sort"].DataType);
        }

        [Fact]
        public void GetItemHasCaseInsensitiveKeysAndIsEmptyWithoutARow()
        {
            PublicModelTables dic = new PublicModelTables("SYS_DIC");
            string group = TestEnv.Unique("G");
            int id = dic.insert_db(new Dictionary<string, string> { { "GroupId", group }, { "Name", "名称" }, { "Value", "v" } });
            // Keys are matched without regard to case, and a where that finds no row yields an
            // empty dictionary instead of an exception.
            Dictionary<string, string> item = dic.get_item("and id=" + id);
            Assert.Equal("名称", item["NAME"]);
            Assert.Equal(group, item["groupid"]);
            Assert.Empty(dic.get_item("and id=-1"));
        }

        [Fact]
        public void AFailedStatementRollsTheTransactionBack()
        {
            string group = TestEnv.Unique("G");
            // The second statement fails on a missing table, so the call returns false and the
            // first insert must be undone as well.
            bool ok = _public_Form._db.ExcuteTran(new List<string>
            {
                "insert into SYS_DIC (GroupId, Name, Value) values ('" + group + "', 'x', '1')",
                "insert into NoSuchTable (a) values (1)"
            });
            Assert.False(ok);
            Assert.Empty(new PublicModelTables("SYS_DIC").get_item("and GroupId='" + group + "'"));
        }

        [Fact]
        public void ExecuteSqlTranBindsEachNameAsAParameter()
        {
            string group = TestEnv.Unique("G");
            string sql = "insert into SYS_DIC (GroupId, Name, Value, Sort) values (@GroupId, @Name, @Value, @Sort)";
            // Each key is a SQL statement and its value maps parameter names to values, so quotes
            // and SQL text are stored as plain data, and "7" goes into the int Sort column.
            bool ok = new PublicModelTables("SYS_DIC").ExecuteSqlTran(new Dictionary<string, Dictionary<string, string>>
            {
                { sql, new Dictionary<string, string> { { "@GroupId", group }, { "@Name", "it's" }, { "@Value", "'; drop table SYS_DIC; --" }, { "@Sort", "7" } } }
            });
            Assert.True(ok);
            Dictionary<string, string> item = new PublicModelTables("SYS_DIC").get_item("and GroupId='" + group + "'");
            Assert.Equal("it's", item["Name"]);
            Assert.Equal("'; drop table SYS_DIC; --", item["Value"]);
            Assert.Equal("7", item["Sort"]);
        }

        [Fact]
        public void FreeSqlReadsTheDictionaryGroup()
        {
            string group = TestEnv.Unique("G");
            PublicModelTables dic = new PublicModelTables("SYS_DIC");
            dic.insert_db(new Dictionary<string, string> { { "GroupId", group }, { "Name", "甲" }, { "Value", "1" } });
            dic.insert_db(new Dictionary<string, string> { { "GroupId", group }, { "Name", "乙" }, { "Value", "2" } });
            // Ordering by Value gives a stable order for the comparison.
            Assert.Equal(new[] { "甲", "乙" }, CacheHelper.GetDic(group).OrderBy(d => d.Value).Select(d => d.Name).ToArray());
        }

        [Fact]
        public void TableToListMapsColumnsByNameAndLeavesNullsAtTheirDefault()
        {
            // Columns are matched to properties by name without regard to case, since id fills Id,
            // and DBNull values leave their properties at default.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("ApproveResult", typeof(string));
            dt.Columns.Add("ApproveTime", typeof(System.DateTime));
            dt.Columns.Add("IsApproved", typeof(bool));
            dt.Rows.Add(3, null, null, true);
            WorkflowApproval row = dt.ToList<WorkflowApproval>().Single();
            Assert.Equal(3, row.Id);
            Assert.Null(row.ApproveResult);
            Assert.True(row.IsApproved);
        }

        [Fact]
        public void TheLicenceAsksForAKeyAndRefusesTheKeyTyped()
        {
            M_XPar xpar = new M_XPar();
            // With every licence row deleted, Licence reports state 2 and says no key is saved.
            new PublicModelTables("SYS_EMPOWER").delete(" and Id>0");
            Dictionary<string, string> licence = xpar.Licence();
            Assert.Equal("2", licence["ActiveState"]);
            Assert.Equal("系统未激活：没有保存的激活码", licence["Tips"]);

            // the activation dialog stores the key, checks it again and shows why it is refused (it is never shown
            // here: closing it ends the process)
            Tips_frm tips = new Tips_frm();
            string key = TestEnv.Unique("KEY-");
            TestEnv.Field<TextBox>(tips, "TB_key").Text = key;
            // The dialog stores the typed key even though it is refused, which moves the licence
            // state to 3, while actived stays false.
            TestEnv.Click(tips, "BTN_active_Click");
            Assert.Equal("系统未激活：激活码无效", TestEnv.Messages.Last());
            Assert.False(TestEnv.Field<bool>(tips, "actived"));
            Assert.True(new PublicModelTables("SYS_EMPOWER").check_exist(" and KeyValue='" + key + "'"));
            Assert.Equal("3", xpar.Licence()["ActiveState"]);
        }

        [Fact]
        public void LoginAcceptsTheSeededAccountAndRefusesAWrongPassword()
        {
            Login_frm login = new Login_frm();
            TestEnv.Field<TextBox>(login, "TB_account").Text = "admin";
            TestEnv.Field<TextBox>(login, "TB_password").Text = "654321";
            // A wrong password shows the error and leaves DialogResult short of OK.
            TestEnv.Click(login, "BTN_login_Click");
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal("账号或密码错误", TestEnv.Messages.Last());

            // UserCode is cleared so the check after the second login shows that this login set
            // it.
            GenericHelp.UserCode = "";
            TestEnv.Field<TextBox>(login, "TB_password").Text = "123456";
            TestEnv.Click(login, "BTN_login_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal("admin", GenericHelp.UserCode);
            Assert.Equal("管理员", GenericHelp.UserName);
            Assert.Equal("admin", GenericHelp.UserItem["ACCOUNT"]);
        }
    }
}
