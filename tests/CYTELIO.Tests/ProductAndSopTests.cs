/*
 * Drives the product, collection-item, translation, SOP video and document, and FTP screens in
 * xUnit tests against a live database and FTP server, then checks what they write, show and
 * report. Small helpers insert rows through PublicModelTables from name/value pairs, read rows
 * back, and reach private controls and fields by reflection. Most tests start with TestEnv.Init
 * and compare TestEnv.Messages.Last() with the message a click should raise. Test data is kept
 * apart by TestEnv.Unique or time-stamped codes. ThreeItems builds the product and items that two
 * tests share, and tests that change process-wide state restore it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using CYTELIO.Forms.BaseInfo;
using CYTELIO.Func.FreesqlDB;
using Xunit;

namespace CYTELIO.Tests
{
    /// <summary>
    /// Materials, collection items, translations, SOP videos and documents, and FTP.
    /// </summary>
    public class ProductAndSopTests
    {
        /// <summary>
        /// Reads pairs as alternating column name and value, so ("a","1","b","2") gives {a=1, b=2}.
        /// A repeated name keeps its last value, and an odd count makes pairs[i + 1] run past the
        /// end. Callers use the returned insert_db result as the new row's id.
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
        /// The where and order fragments are passed on unchanged, so every caller starts its
        /// condition with " and ".
        /// </summary>
        private static DataTable Rows(string table, string where, string order = "")
        {
            return new PublicModelTables(table).get_list(where, order);
        }

        private static T Ctl<T>(object form, string name)
        {
            return TestEnv.Field<T>(form, name);
        }

        /// <summary>
        /// Only non-public instance fields are looked up, so a misspelt name makes GetField return
        /// null and SetValue throw.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        [Fact]
        public void MaterialsAreAddedWithAutoCodesAndEdited()
        {
            TestEnv.Init();
            // numeric: the form stores the category code in the int column ProductCatagoryID
            string cat = DateTime.Now.ToString("HHmmssfff");
            Insert("ProductCatagory", "CatagoryCode", cat, "CatagoryName", "电池包" + cat, "PMType", "CY");
            // The unit dictionary is seeded only when it is empty, so CB_Unit has an item at index
            // 0 whatever the database held before.
            if (CacheHelper.GetDic("ProductUnit").Count == 0)
            {
                Insert("SYS_DIC", "GroupId", "ProductUnit", "Name", "个", "Value", "PCS", "Sort", "1");
            }
            // The expected code is "CY", then the category code, then the four-digit year, with a
            // six-digit counter appended below. For example, cat 093015123 gives CY093015123, the
            // year, and then 000001.
            string code = "CY" + cat + DateTime.Now.ToString("yyyy");
            // Two saves in turn show that the counter for this prefix goes up by one per product.
            for (int n = 1; n <= 2; n++)
            {
                var form = new Product_Info_New_Details_frm();
                form.Show();
                Ctl<CheckBox>(form, "C_IsCode").Checked = true;
                Ctl<TextBox>(form, "T_Specification").Text = "48V100Ah";
                Ctl<DateTimePicker>(form, "DT_ValidDate").Value = new DateTime(2027, 6, 30);
                // Each failing click leaves the form open and reports the first missing field, in
                // the order name, unit, category.
                TestEnv.Click(form, "Btn_Insert_Click");
                Assert.Equal("请输入产品名称", TestEnv.Messages.Last());
                Ctl<TextBox>(form, "T_ProductName").Text = "储能电池包" + n;
                // neither the unit nor the category is chosen for the user
                TestEnv.Click(form, "Btn_Insert_Click");
                Assert.Equal("请选择计量单位", TestEnv.Messages.Last());
                Ctl<ComboBox>(form, "CB_Unit").SelectedIndex = 0;
                TestEnv.Click(form, "Btn_Insert_Click");
                Assert.Equal("请选择物料类型", TestEnv.Messages.Last());
                Ctl<ComboBox>(form, "CB_ProductCatagory").SelectedValue = cat;
                TestEnv.Click(form, "Btn_Insert_Click");
                // A successful save closes the form, so the loop needs a fresh form each time.
                Assert.True(form.IsDisposed);
            }
            DataTable rows = Rows("Product_Info", " and ProductCatagoryName=N'电池包" + cat + "'", " order by id");
            Assert.Equal(new[] { code + "000001", code + "000002" }, rows.Rows.Cast<DataRow>().Select(r => r["ProductCode"].ToString()));
            // The type name is stored even though the test never sets it on the form.
            Assert.Equal("成品", rows.Rows[0]["ProductTypeName"]);

            // edit_id must be set before Show so that the form loads the existing row instead of
            // starting a new one.
            var edit = new Product_Info_New_Details_frm { edit_id = rows.Rows[0]["id"].ToString() };
            edit.Show();
            Assert.Equal(code + "000001", Ctl<TextBox>(edit, "T_ProductCode").Text);
            Assert.Equal(new DateTime(2027, 6, 30), Ctl<DateTimePicker>(edit, "DT_ValidDate").Value.Date);
            Ctl<TextBox>(edit, "T_Specification").Text = "51.2V100Ah";
            // The user name is changed before saving so that the check below can tell whether the
            // edit overwrote the creator.
            GenericHelp.UserName = "编辑员";
            TestEnv.Click(edit, "Btn_Insert_Click");
            DataRow row = Rows("Product_Info", " and id=" + rows.Rows[0]["id"]).Rows[0];
            Assert.Equal("51.2V100Ah", row["Specification"]);
            // Editing keeps CreateTime and the stored UserName from creation, even though the
            // current user differs.
            Assert.Equal(new[] { rows.Rows[0]["CreateTime"], "管理员" }, new[] { row["CreateTime"], row["UserName"] });
            Assert.Equal(new DateTime(2027, 6, 30), row["ValidDate"]);
        }

        /// <summary>
        /// A product and an ESOP process with three collection items named in SYS_DIC ESOPAttribute, all added
        /// through the screen; returns the open screen and the item values in the order added.
        /// </summary>
        private static product_Info_list_frm ThreeItems(out string productId, out string[] values)
        {
            TestEnv.Init();
            string process = TestEnv.Unique("入箱");
            // Insert returns the new process id, which links each Process_list item to this
            // process.
            int processId = Insert("process", "process_name", process, "MEMO", "ESOP");
            values = new string[3];
            for (int i = 0; i < 3; i++)
            {
                string name = TestEnv.Unique("条码" + i);
                values[i] = TestEnv.Unique("V");
                Insert("Process_list", "name", name, "process_id", processId.ToString());
                // Each item name is registered both under the process and in the ESOPAttribute
                // dictionary with its own unique value. StoredOrder later reads that value back as
                // CodeType.
                Insert("SYS_DIC", "GroupId", "ESOPAttribute", "Name", name, "Value", values[i], "Sort", "0");
            }
            string productCode = TestEnv.Unique("P");
            productId = Insert("Product_Info", "ProductCode", productCode, "ProductName", "模组").ToString();
            var form = new product_Info_list_frm { Type = "SOP看板设定", Product_Info_id = productId, ProductCode = productCode };
            form.Show();
            // Picking the process fills cb_attr, and the loop relies on index i matching the i-th
            // item added.
            Ctl<ComboBox>(form, "CB_process").SelectedItem = process;
            for (int i = 0; i < 3; i++)
            {
                Ctl<ComboBox>(form, "cb_attr").SelectedIndex = i;
                Ctl<TextBox>(form, "txt_value").Text = (i + 1).ToString();
                Ctl<TextBox>(form, "TB_Length").Text = "24";
                // Only the first item is marked repeatable, which the IsRepeat check in the next
                // test relies on.
                Ctl<CheckBox>(form, "CB_IsRepeat").Checked = i == 0;
                TestEnv.Click(form, "BTN_submit_Click");
                Assert.Equal("添加成功", TestEnv.Messages.Last());
            }
            return form;
        }

        private static string[] StoredOrder(string productId)
        {
            return Rows("product_Info_set_list", " and Product_Info_id=" + productId, " order by sort")
                .Rows.Cast<DataRow>().Select(r => r["CodeType"] + "@" + r["sort"]).ToArray();
        }

        [Fact]
        public void CollectionItemsAreAddedGuardedAndEdited()
        {
            var form = ThreeItems(out string productId, out string[] v);
            Assert.Equal(new[] { v[0] + "@1", v[1] + "@2", v[2] + "@3" }, StoredOrder(productId));
            DataRow first = Rows("product_Info_set_list", " and Product_Info_id=" + productId + " and sort=1").Rows[0];
            // The first item kept the typed quantity "1", length "24", IsCheck 0 and IsRepeat 1,
            // with the text and number column types preserved.
            Assert.Equal(new object[] { "1", "24", 0, 1 }, new[] { first["value"], first["Length"], first["IsCheck"], first["IsRepeat"] });

            // A submit with nothing chosen after a successful add shows the quantity message,
            // which means the form cleared its inputs after adding.
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("采集数量不能为空", TestEnv.Messages.Last());
            Ctl<ComboBox>(form, "cb_attr").SelectedIndex = 0;
            Ctl<TextBox>(form, "txt_value").Text = "1";
            // Adding an item this product already has is refused, and the row count stays at
            // three.
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("对应模组已经添加！", TestEnv.Messages.Last());

            DataGridView grid = Ctl<DataGridView>(form, "dataGridView1");
            // Selecting grid row 1 before the edit menu makes the form load that item, so the save
            // below updates sort=2 in place instead of inserting.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            TestEnv.Click(form, "修改此项ToolStripMenuItem_Click");
            Ctl<TextBox>(form, "txt_value").Text = "5";
            TestEnv.Click(form, "BTN_submit_Click");
            Assert.Equal("保存成功", TestEnv.Messages.Last());
            Assert.Equal("5", Rows("product_Info_set_list", " and Product_Info_id=" + productId + " and sort=2").Rows[0]["value"]);
            Assert.Equal(3, Rows("product_Info_set_list", " and Product_Info_id=" + productId).Rows.Count);
            TestEnv.ClickOnEmptyGrid(form, "修改此项ToolStripMenuItem_Click", "删除ToolStripMenuItem_Click");
            form.Close();
            // the list screens' base form opens without a message
            new _public_list_frm().Dispose();
            Assert.DoesNotContain("父类构造函数", TestEnv.Messages);
        }

        [Fact]
        public void DraggedItemGoesAboveTheRowItIsDroppedOn()
        {
            var form = ThreeItems(out string productId, out string[] v);
            DataGridView grid = Ctl<DataGridView>(form, "dataGridView1");
            // Sets the drag-source index the form would record on mouse down. It then raises
            // DragDrop at a screen point 3 pixels inside column 1 of the target row, so the form's
            // hit test lands on that row.
            Action<int, int> drop = (from, onto) =>
            {
                SetField(form, "indexOfItemUnderMouseToDrag", from);
                Rectangle cell = grid.GetCellDisplayRectangle(1, onto, false);
                Point p = grid.PointToScreen(new Point(cell.X + 3, cell.Y + 3));
                TestEnv.Call(form, "dataGridView1_DragDrop", grid, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
            };
            // Moving index 2 onto row 0 turns [v0,v1,v2] into [v2,v0,v1], with sorts renumbered 1
            // to 3.
            drop(2, 0);
            Assert.Equal(new[] { v[2] + "@1", v[0] + "@2", v[1] + "@3" }, StoredOrder(productId));
            // Dropping v2, now at index 0, onto v1 at row 2 places it above v1, which gives
            // [v0,v2,v1].
            drop(0, 2);
            Assert.Equal(new[] { v[0] + "@1", v[2] + "@2", v[1] + "@3" }, StoredOrder(productId));
            // Dropping v0 onto row 1 puts it above v2, where it already is, so the stored order
            // does not change.
            drop(0, 1);
            Assert.Equal(new[] { v[0] + "@1", v[2] + "@2", v[1] + "@3" }, StoredOrder(productId));
            form.Close();
        }

        [Fact]
        public void TranslationIsAddedEditedCheckedAndShownOnTheNextScreen()
        {
            TestEnv.Init();
            // saved under the screen's own language code (en), shown under the English UI culture (en-US)
            var add = new GlobalLanguageText_edit_frm();
            add.Show();
            // A new translation form defaults its language code to en.
            Assert.Equal("en", Ctl<TextBox>(add, "TB_LangCode").Text);
            Ctl<TextBox>(add, "TB_LangText").Text = "Code langue :";
            TestEnv.Click(add, "Btn_Save_Click");
            Assert.Equal("Key值不能为空", TestEnv.Messages.Last());
            // Any row left with this code and key is removed first, so the lookup below finds only
            // the row added by this run.
            new PublicModelTables("GlobalLanguageText").delete(" and LangCode='en' and LangKey=N'语言编码：'");
            Ctl<TextBox>(add, "TB_LangKey").Text = "语言编码：";
            TestEnv.Click(add, "Btn_Save_Click");
            Assert.Equal("新增成功", TestEnv.Messages.Last());

            string id = Rows("GlobalLanguageText", " and LangCode='en' and LangKey=N'语言编码：'").Rows[0]["Id"].ToString();
            var edit = new GlobalLanguageText_edit_frm { ID = id };
            edit.Show();
            Assert.Equal("语言编码：", Ctl<TextBox>(edit, "TB_LangKey").Text);
            Ctl<TextBox>(edit, "TB_LangText").Text = "Code de langue :";
            TestEnv.Click(edit, "Btn_Save_Click");
            Assert.Equal("修改成功", TestEnv.Messages.Last());

            // Id 0 matches no row, so opening the form reports that the data has been deleted.
            new GlobalLanguageText_edit_frm { ID = "0" }.ShowDialog();
            Assert.Equal("数据已被删除", TestEnv.Messages.Last());

            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            // The UI culture is switched only for this block and put back in finally, because it
            // is shared by every form made on this thread.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                var next = new GlobalLanguageText_edit_frm();
                next.Show();
                // Pending window messages are pumped before label1 is read, so the check sees the
                // text as the form finally shows it.
                Application.DoEvents();
                // label1's text is the key saved above, so it now shows the edited translation,
                // stored under en and found under en-US.
                Assert.Equal("Code de langue :", Ctl<Label>(next, "label1").Text);
                next.Close();
                // a screen with a browser opens translated too: a browser's text cannot be set
                var document = new Word_Detail_frm { fileName = TestEnv.Unique("SOP"), minPage = 1, maxPage = 1 };
                document.Show();
                document.Close();
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void CachedTextsAndDictionaryReloadOnlyAfterClearing()
        {
            TestEnv.Init();
            // The cache switch is a private static field. It is forced on so the test sees cached
            // reads, and its old value is restored in finally.
            FieldInfo enabled = typeof(CacheHelper).GetField("_IsEnableCache", BindingFlags.Static | BindingFlags.NonPublic);
            object was = enabled.GetValue(null);
            enabled.SetValue(null, true);
            try
            {
                CacheHelper.ClearCache();
                string key = TestEnv.Unique("键"), group = TestEnv.Unique("G");
                // Empty results for the new key and group are cached. Rows then inserted straight
                // into the tables stay invisible until a reload.
                Assert.Empty(CacheHelper.GetGlobalText("fr-FR", key));
                Assert.Empty(CacheHelper.GetDic(group));
                Insert("GlobalLanguageText", "LangCode", "fr-FR", "LangKey", key, "LangText", "A");
                Insert("SYS_DIC", "GroupId", group, "Name", "n", "Value", "v", "Sort", "0");
                Assert.Empty(CacheHelper.GetGlobalText("fr-FR", key));
                Assert.Empty(CacheHelper.GetDic(group));

                var form = new GlobalLanguageText_edit_frm();
                form.Show();
                Ctl<TextBox>(form, "TB_LangCode").Text = "fr-FR";
                Ctl<TextBox>(form, "TB_LangKey").Text = key + "2";
                Ctl<TextBox>(form, "TB_LangText").Text = "B";
                TestEnv.Click(form, "Btn_Save_Click");
                // Saving a translation through the screen, even for another key, reloads the text
                // cache, so A is now found. The dictionary cache is left untouched.
                Assert.Equal("A", CacheHelper.GetGlobalText("fr-FR", key).Single().LangText);
                Assert.Empty(CacheHelper.GetDic(group));
                // Clearing only the SYS_DIC part makes the next dictionary read go back to the
                // table.
                CacheHelper.ClearCache("SYS_DIC");
                Assert.Equal("v", CacheHelper.GetDic(group).Single().Value);
            }
            finally
            {
                enabled.SetValue(null, was);
                CacheHelper.ClearCache();
            }
        }

        [Fact]
        public void AutoCodeCountsPerTypeAndPeriod()
        {
            TestEnv.Init();
            IFreeSql sql = FreesqlDBFunc.SqlService;
            string type = TestEnv.Unique("T"), year = DateTime.Now.ToString("yyyy");
            // Codes are prefix, year and a six-digit counter kept per prefix, so two calls give
            // 000001 and then 000002.
            Assert.Equal(type + year + "000001", XparHelper.GetNextCode(sql, type));
            Assert.Equal(type + year + "000002", XparHelper.GetNextCode(sql, type));
            // A length of 3 pads to three digits, and the new prefix type+"B" starts its own count
            // at 001.
            Assert.Equal(type + "B" + year + "001", XparHelper.GetNextCode(sql, type + "B", 3));
            // The yyyyMMdd format keys a separate counter by day, which starts at 000001. The
            // yearly counter then continues at 000003.
            Assert.Equal(type + DateTime.Now.ToString("yyyyMMdd") + "000001", XparHelper.GetNextCode(sql, type, 6, "yyyyMMdd"));
            Assert.Equal(type + year + "000003", XparHelper.GetNextCode(sql, type));
        }

        /// <summary>
        /// Writes 50,000 random bytes under a .mp4 name in the temp folder. The content is not a
        /// playable video, but random bytes make the byte-for-byte round-trip comparison
        /// meaningful.
        /// </summary>
        private static string TempMp4(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".mp4");
            byte[] data = new byte[50000];
            new Random().NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void VideoIsUploadedIntoTodaysFolderAndRegistered()
        {
            TestEnv.Init();
            string name = TestEnv.Unique("demo"), local = TempMp4(name);
            var form = new Mp4_Read_frm();
            bool refreshed = false;
            // The flag records whether the form raised myRefresh before it closed itself after
            // uploading.
            form.myRefresh += () => refreshed = true;
            form.Show();
            TestEnv.Click(form, "btn_upload_Click");
            Assert.Equal("请选择文件!", TestEnv.Messages.Last());
            Ctl<TextBox>(form, "txtFilePath").Text = local;
            TestEnv.Click(form, "btn_upload_Click");
            Assert.Equal("上传成功!", TestEnv.Messages.Last());
            Assert.True(refreshed && form.IsDisposed);

            DataRow row = Rows("sop_file_main", " and file_name=N'" + name + ".mp4'").Rows[0];
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            // The stored path is today's folder, a backslash, then the file id and .mp4, using the
            // column name PathNmae as it stands.
            Assert.Equal(day + "\\" + row["file_id"] + ".mp4", row["PathNmae"]);
            Assert.Equal("mp4", row["file_type"]);
            var ftp = new FTPHelper();
            Assert.Contains(day, ftp.GetDirectoryList(""));
            string back = Path.GetTempFileName();
            // ImageUrl is the address the file can be downloaded from, and the download must match
            // the local bytes exactly.
            Assert.True(ftp.DownloadFileFromFtp(row["ImageUrl"].ToString(), back));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
        }

        [Fact]
        public void FtpHelperMakesListsUploadsDownloadsCopiesAndDeletes()
        {
            TestEnv.Init();
            // This uses the constructor that takes an explicit server and account instead of the
            // default one.
            var ftp = new FTPHelper("203.0.113.22", "FTP_USER", "FTP_PASSWORD");
            string dir = TestEnv.Unique("d"), local = TempMp4(dir);
            Assert.False(ftp.DirectoryExist("", dir));
            ftp.CheckDirectoryAndMakeMyWilson3(dir);
            // A second call on a folder that already exists must not fail.
            ftp.CheckDirectoryAndMakeMyWilson3(dir);
            Assert.True(ftp.DirectoryExist("", dir));
            ftp.CheckDirectoryAndMakeMyWilson2(dir, "sub");
            // 9998 folders in sub make its link count five digits wide in the listing
            for (int i = 0; i < 9998; i++) ftp.MakeDir(dir + "/sub/" + i);
            // The listing of dir must still yield just the sub folder once its link count field is
            // wider.
            Assert.Equal(new[] { "sub" }, ftp.GetDirectoryList(dir));
            // The upload path uses a backslash, and the later slash-separated copy and download
            // find the same file.
            Assert.True(ftp.UploadFile(local, dir + "\\a.mp4"));
            // The copy takes a full address, built with the FTPCONSTR prefix, as its source and a
            // server-relative path as its target.
            Assert.True(ftp.CopyFileOnFtp(ftp.FTPCONSTR + dir + "/a.mp4", dir + "/b.mp4"));
            string back = Path.GetTempFileName();
            Assert.True(ftp.DownloadFileFromFtp(ftp.FTPCONSTR + dir + "/b.mp4", back));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
            Assert.True(ftp.DelTtpFile(dir + "/a.mp4"));
            // Deleting a file that is already gone returns false instead of throwing.
            Assert.False(ftp.DelTtpFile(dir + "/a.mp4"));
            string list = string.Join("\n", ftp.GetFilesDetailList(dir));
            Assert.Contains("b.mp4", list);
            Assert.DoesNotContain("a.mp4", list);
        }

        /// <summary>
        /// Mono's WebBrowser has no engine: this stands between it and its host and records each page it is sent to.
        /// </summary>
        private class NavigationRecorder : RealProxy
        {
            /// <summary>
            /// The real object that calls other than navigation are forwarded to. It is null for
            /// the nested navigation proxy, whose other calls return null.
            /// </summary>
            private readonly object host;
            /// <summary>
            /// The page list is shared with the nested navigation proxy, so pages reached through
            /// either proxy land in one list.
            /// </summary>
            public readonly List<string> Pages;
            /// <summary>
            /// The static field holds the managed thread id of the last Go call, so the test can
            /// check which thread turned the page.
            /// </summary>
            public static int LastThread;

            public NavigationRecorder(Type type, object host, List<string> pages) : base(type)
            {
                this.host = host;
                Pages = pages;
            }

            /// <summary>
            /// get_Navigation returns a nested proxy of the property's type that shares Pages. Go
            /// records its first argument as the page. Every other call is forwarded to host by
            /// reflection, and the return message carries no out arguments.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                object result = null;
                if (method.Name == "get_Navigation")
                {
                    result = new NavigationRecorder(method.ReturnType, null, Pages).GetTransparentProxy();
                }
                else if (method.Name == "Go")
                {
                    Pages.Add((string)call.Args[0]);
                    LastThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                }
                else if (host != null)
                {
                    result = method.Invoke(host, call.Args);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void DocumentPagesAreShownInTurnFromMinToMax()
        {
            string file = TestEnv.Unique("SOP"), dir = AppDomain.CurrentDomain.BaseDirectory + "/upload/word/" + file + "/";
            var form = new Word_Detail_frm { fileName = file, minPage = 2, maxPage = 4 };
            FieldInfo hostField = typeof(WebBrowserBase).GetField("webHost", BindingFlags.Instance | BindingFlags.NonPublic);
            var browser = Ctl<WebBrowser>(form, "webBrowser1");
            var pages = new List<string>();
            // webHost is swapped before Show, so the navigation done while the form loads already
            // goes to the recorder.
            hostField.SetValue(browser, new NavigationRecorder(hostField.FieldType, hostField.GetValue(browser), pages).GetTransparentProxy());
            form.Show();
            // Stopping the timer leaves page turns to the explicit Elapsed calls below.
            Ctl<System.Timers.Timer>(form, "timer1").Enabled = false;
            Assert.Equal("读取2页->4页", form.Text);
            for (int i = 0; i < 4; i++)
            {
                TestEnv.Call(form, "Timer1_Elapsed", null, null);
            }
            // Show loads page 2, then four ticks give 3, 4, and after passing maxPage, 2 and 3
            // again, for five pages in all.
            Assert.Equal(new[] { 2, 3, 4, 2, 3 }.Select(n => dir + n + ".html"), pages);

            // the timer's own ticks turn the pages on the form's thread
            var timer = Ctl<System.Timers.Timer>(form, "timer1");
            timer.Interval = 50;
            timer.Enabled = true;
            // Window messages are pumped for up to five seconds until a sixth page arrives at the
            // 50 ms interval.
            for (DateTime end = DateTime.Now.AddSeconds(5); pages.Count == 5 && DateTime.Now < end;)
            {
                Application.DoEvents();
            }
            // The recorded thread equals this test's thread, so the timer's tick navigated on the
            // form's thread and not on a timer pool thread.
            Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, NavigationRecorder.LastThread);
            form.Close();
        }
    }
}
