/*
 * Static helper toolbox for the WinForms client. It keeps process-wide values in static fields
 * (user details, connection string, system identifiers), wraps message boxes and app.config reads
 * and writes, and offers DataGridView sizing and checkbox-selection helpers. Grid export is a
 * chain: dgv_export_excel adds a loading picture to the form and starts a worker thread on
 * img_download with an exceldata bundle. That worker writes a tab-separated text file and opens it
 * in Excel through COM interop, and img_display_node then removes the picture on the UI thread.
 * ExportToExcel instead writes a DataTable straight to an .xlsx file through EPPlus. The remaining
 * members are independent helpers: time, hex and padding conversions, HTTP calls, a net use
 * wrapper, busy-wait delays and a text-file read/write helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using OfficeOpenXml;
using System.Configuration;
using System.Drawing;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using CYTELIO.Common;

namespace CYTELIO
{
    class GenericHelp
    {
        public static Main_form main_form = null;

        public static string SysID = "CYTELIO";
        public static string SysName = "MES系统";

        /// <summary>
        /// Filled from the "Version" appSettings key when the class is first initialized. It stays
        /// empty if the key is missing, because get_cfg_value returns an empty string in that case.
        /// </summary>
        public static string vession = GenericHelp.get_cfg_value("Version");

        public static string DoMain = string.Empty;
        public static string FactoryCode = string.Empty;

        public static Dictionary<string, string> UserItem = new Dictionary<string, string>();
        /// <summary>
        /// Starts as the string "0" until code assigns it, unlike the numeric user fields below.
        /// </summary>
        public static string UserDepId = "0";

        //当前用户权限级别
        public static int UserCateId = 0;

        public static int UserID = 0;
        public static string UserCode = "";
        public static string UserName = "";

        /// <summary>
        /// Empty until some caller assigns it. Nothing in this class fills it.
        /// </summary>
        public static string constr = string.Empty;

        public static string append_user_agent = "GN_BROWSER";

        /// <summary>
        /// 计算MD5值的函数
        /// </summary>
        /// <param name="str">加密字符串</param>
        /// <returns></returns>
        public static string md5(string str)
        {
            // Hashes the UTF-8 bytes of the input, so the same text always gives the same 16-byte
            // digest regardless of the system code page.
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] t = System.Text.Encoding.UTF8.GetBytes(str);
            t = md5.ComputeHash(t);
            md5.Clear();
            string str2 = "";
            for (int i = 0; i < t.Length; i++)
            {
                // Convert.ToString(b, 16) gives lowercase hex without a leading zero, so 0x0A
                // becomes "a". PadLeft turns that into "0a" so every byte takes exactly two
                // characters.
                str2 += System.Convert.ToString(t[i], 16).PadLeft(2, '0');
            }
            // Sixteen bytes at two characters each already make 32 characters, so this PadLeft
            // leaves the string unchanged.
            return str2.PadLeft(32, '0');
        }

        /// <summary>
        /// 自定义消息框
        /// </summary>
        public static void msgbox(string content)
        {
            // Short messages are right-padded with spaces before display. The target width is 100
            // minus the length, so a 30-character message becomes 70 characters and a 60-character
            // one becomes 40. Messages of 100 characters or more are shown unchanged.
            int length = content.Length;
            if (length < 100)
            {
                int tnum = 100 - length;
                content = content.PadRight(tnum, ' ');//长度不够要补全
            }

            // Both the message and the title go through GlobalTransHelper.TransMsg before display.
            // The confirmbox overloads do not do this.
            MessageBox.Show(GlobalTransHelper.TransMsg(content, false), GlobalTransHelper.TransMsg("提示", false));
        }

        /// <summary>
        /// 询问提示框
        /// </summary>
        public static void confirmbox(string content, string title, Action yesToto)
        {
            // Passes an empty action for the No branch, so declining the prompt does nothing.
            confirmbox(content, title, yesToto, () =>
            {

            });
        }


        /// <summary>
        /// 询问提示框
        /// </summary>
        public static void confirmbox(string content, string title, Action yesToto, Action noTodo)
        {

            // Pads the prompt in the same way as msgbox: the width becomes 100 minus the original
            // length when the message is shorter than 100.
            int length = content.Length;
            if (length < 100)
            {
                int tnum = 100 - length;
                content = content.PadRight(tnum, ' ');//长度不够要补全
            }

            // Only a Yes result runs yesToto. Any other result returned by MessageBoxBingLing.Show
            // runs noTodo, so exactly one of the two callbacks runs per call.
            if (MessageBoxBingLing.Show(content, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                == DialogResult.Yes)
            {
                yesToto();
            }
            else
            {
                noTodo();
            }

        }

        /// <summary>
        /// C#中DateTime类型转换为int类型
        /// 勿删
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static long ConvertDateTimeInt(DateTime time)
        {
            // The 1970 epoch is converted to local time, so the result counts seconds from the
            // local-time epoch rather than from UTC midnight.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
            // The seconds are truncated to int before being widened to long, so fractional seconds
            // are dropped. The value must fit in 32 bits.
            int timeStamp = (int)(time - startTime).TotalSeconds;
            return timeStamp;
        }

        public static string ConvertIntDateTime2str(string unix_t)
        {
            string converter_time = string.Empty;

            try
            {
                // An empty string or "0" skips the conversion and returns an empty string.
                if (unix_t != "" && unix_t != "0")
                {
                    DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
                    // Appending seven zeros multiplies the seconds by 10,000,000, which is the
                    // number of 100-nanosecond ticks per second. For example, "60" becomes
                    // 600000000 ticks, which is one minute after the local epoch.
                    long lTime = long.Parse(unix_t + "0000000");
                    TimeSpan toNow = new TimeSpan(lTime);
                    converter_time = startTime.Add(toNow).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch
            {

            }

            return converter_time;
        }

        /// <summary>
        /// byte[]数组转换为字符串
        /// </summary>
        /// <returns></returns>
        public static string byteToHexStr(byte[] bytes, int len)
        {
            string returnStr = "";
            if (bytes != null)
            {
                // Reads the first len bytes. A len larger than the array throws, while a null
                // array returns an empty string. For example, {0x0A, 0xFF} with len 2 gives "0A FF
                // " with a trailing space.
                for (int i = 0; i < len; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                    returnStr += " ";
                }
            }
            return returnStr;
        }

        /// <summary>
        ///  获取窗体中控件的值
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="cname"></param>
        public static string get_controler_value(Control.ControlCollection Controls, string cname, int tag = 1)
        {

            string tvalue = string.Empty;

            // Searches only the direct children in the given collection and does not descend into
            // nested containers.
            foreach (Control con in Controls)
            {
                // Stops at the first control with a matching name. Tag 1 returns its trimmed Text.
                // Tag 2 casts it to CheckBox and returns "1" or "0". Any other tag returns an
                // empty string.
                if (con.Name.Equals(cname))
                {
                    //区分控件
                    if (tag == 1)
                    {
                        tvalue = con.Text.Trim();
                    }
                    else if (tag == 2)
                    {
                        CheckBox ob = (CheckBox)con;
                        if (ob.Checked == true) { tvalue = "1"; } else { tvalue = "0"; }
                    }

                    break;
                }

            }

            return tvalue;
        }

        /* 功能：获取窗体中控件的值 */
        public static object get_controler(Control.ControlCollection Controls, string cname)
        {

            // When no control matches, the caller gets this plain object instead of null. A cast
            // of the result to a control type then fails rather than returning null.
            object o = new object();

            foreach (Control con in Controls)
            {
                // There is no break here, so when several children share the name, the last one
                // found wins.
                if (con.Name.Equals(cname))
                {
                    o = con;
                }

            }

            return o;
        }

        /// <summary>
        /// 获取配置文件参数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string get_cfg_value(string key)
        {
            string tvalue = string.Empty;

            try
            {
                // A missing key or any exception while reading the configuration yields an empty
                // string rather than null.
                if (ConfigurationManager.AppSettings[key] != null)
                {
                    tvalue = ConfigurationManager.AppSettings[key];
                }
            }
            catch
            {

            }

            return tvalue;
        }

        /// <summary>
        /// byte[]转换为string
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string ParseString(Byte[] bytes, int len)
        {
            // A leading zero byte means an empty string. Otherwise the whole array is decoded with
            // Encoding.Default, the system ANSI code page on .NET Framework.
            if (bytes[0] != 0)
            {
                string str = System.Text.Encoding.Default.GetString(bytes);
                // Cuts at the first NUL character so fixed-size buffers padded with zeros return
                // only their text.
                int index = str.IndexOf('\0');
                if (index > 0)
                    return str.Substring(0, index);
                else
                    return str;
            }
            else
                return "";
        }

        /// <summary>
        /// 设置配置配置文件参数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static void set_cfg_value(string key, string value)
        {
            // Opens the running executable's own .config file and adds the key if it is absent or
            // updates it if it is present.
            System.Configuration.Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (cfa.AppSettings.Settings[key] == null)
            {
                cfa.AppSettings.Settings.Add(key, value);
            }
            else
            {
                cfa.AppSettings.Settings[key].Value = value;
            }

            cfa.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, later ConfigurationManager.AppSettings reads would keep
            // returning the cached value from before the save.
            ConfigurationManager.RefreshSection("appSettings");

        }



        /// <summary>
        /// 表格根据内容自动填充宽度
        /// </summary>
        public static void DGV_auto_width(DataGridView dgv)
        {
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Sizes columns to the widest cell, header or data. Header height resizing is turned
            // off.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /* 功能：根据宽度自动填充 */
        public static void DataGridView_auto_width(DataGridView dgv)
        {
            try
            {
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToAddRows = false;

                // Matches the grid to its form's width. A grid that is not on a form throws here,
                // and the catch below swallows it.
                dgv.Width = dgv.FindForm().Width;

                int v_cnum = 0;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (dgv.Columns[i].Visible == true)
                    {
                        v_cnum++;
                    }
                }


                // Splits the width evenly among the visible columns. For example, an 800-pixel
                // form with 4 visible columns gives 200 each. With 10 columns the result is 80,
                // which is raised to 100 below. With no visible columns the division throws and
                // the catch leaves the grid unchanged.
                int width_val = dgv.Width / v_cnum;

                for (int i = 0; i < dgv.Columns.Count; i++)
                {

                    if (width_val < 100)
                    {
                        width_val = 100;
                    }

                    if (dgv.Columns[i].Visible == true)
                    {
                        dgv.Columns[i].Width = width_val;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 平均分宽度
        /// </summary>
        public static void DGV_fill_width(DataGridView dgv)
        {
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Fill mode stretches the columns so together they take the full grid width.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// 隐藏ID
        /// </summary>
        public static void DGV_hide_ID(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {


                // The header comparison ignores case. Only the first ID column is hidden, because
                // the method returns right after.
                if (dgv.Columns[i].HeaderText.ToUpper() == "ID")
                {
                    dgv.Columns[i].Visible = false;
                    return;
                }
            }

        }



        /// <summary>
        /// 全选
        /// </summary>
        public static void select_all_row(DataGridView dgv, string col_name)
        {
            if (dgv.Rows.Count > 0)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Indexes cells by column name, so a grid without col_name throws. Every row's
                    // checkbox cell is set to true.
                    dgv.Rows[i].Cells[col_name].Value = true;
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public static void cancle_select_all_row(DataGridView dgv, string col_name)
        {
            if (dgv.Rows.Count > 0)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[col_name].Value = false;
                }
            }
        }

        /// <summary>
        /// 表格行选中-单行选中
        /// </summary>
        public static void select_row(DataGridView dgv, string col_name)
        {
            if (dgv.Rows.Count > 0)
            {
                // Iterates over the selected cells rather than the rows, so a row with several
                // selected cells is set more than once. The result is the same either way.
                for (int i = 0; i < dgv.SelectedCells.Count; i++)
                {
                    int index = dgv.SelectedCells[i].RowIndex;
                    dgv.Rows[index].Cells[col_name].Value = true;
                }
            }
        }


        /// <summary>
        /// 表格取消选中
        /// </summary>
        public static void cancle_select_row(DataGridView dgv, string col_name)
        {
            if (dgv.Rows.Count > 0)
            {
                for (int i = 0; i < dgv.SelectedCells.Count; i++)
                {
                    int index = dgv.SelectedCells[i].RowIndex;
                    dgv.Rows[index].Cells[col_name].Value = false;
                }
            }
        }

        /// <summary>
        /// 获取表格中选中的值
        /// return List<Dictionary<string,string>> 
        /// </summary>
        public static List<Dictionary<string, string>> get_select_row(DataGridView dgv, params string[] arr)
        {
            List<Dictionary<string, string>> lists = new List<Dictionary<string, string>>();

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Rows whose checkbox cell was never set have a null value and are skipped. The
                // column name "col_cb" is fixed in this overload.
                if (dgv.Rows[i].Cells["col_cb"].Value != null)
                {
                    if ((bool)dgv.Rows[i].Cells["col_cb"].Value == true)
                    {
                        Dictionary<string, string> dics = new Dictionary<string, string>();


                        for (int j = 0; j < arr.Length; j++)
                        {
                            // Each requested column name becomes a dictionary key. Repeated names
                            // collapse into one key. A null cell value or a missing column throws.
                            dics[arr[j]] = dgv.Rows[i].Cells[arr[j]].Value.ToString();
                        }

                        lists.Add(dics);
                    }
                }
            }

            return lists;
        }

        /// <summary>
        /// 获取表格中选中的值
        /// return List<Dictionary<string,string>> 
        /// </summary>
        public static List<Dictionary<string, string>> get_select_row(string col_name, DataGridView dgv, params string[] arr)
        {
            List<Dictionary<string, string>> lists = new List<Dictionary<string, string>>();

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Same as the overload above, except the checkbox column is named by the caller
                // instead of being fixed.
                if (dgv.Rows[i].Cells[col_name].Value != null)
                {
                    if ((bool)dgv.Rows[i].Cells[col_name].Value == true)
                    {
                        Dictionary<string, string> dics = new Dictionary<string, string>();

                        for (int j = 0; j < arr.Length; j++)
                        {
                            dics[arr[j]] = dgv.Rows[i].Cells[arr[j]].Value.ToString();
                        }

                        lists.Add(dics);
                    }
                }
            }

            return lists;
        }






        /// <summary>
        /// Runs on the worker thread started by dgv_export_excel, and the argument must be an
        /// exceldata. The grid supplies the column names and order, but the values come from the
        /// DataTable rows, so grid-only filtering or sorting is not reflected.
        /// </summary>
        private static void img_download(object exceldata_obj)
        {
            exceldata exceldata = (exceldata)exceldata_obj;
            System.Windows.Forms.DataGridView dgv = exceldata.dgv;
            System.Data.DataTable dt = exceldata.dt;
            if (dt == null)
            {
                return;
            }

            // Uses a fixed file under out_data in the startup folder. Deleting it first makes the
            // append-mode writer below start from an empty file.
            string filePath = Application.StartupPath + "/out_data/data_list.txt";
            File.Delete(filePath);

            // Writes UTF-16 (Encoding.Unicode) so Excel can read non-ASCII column names and values
            // from the tab-separated text.
            StreamWriter writer = new StreamWriter(filePath, true, Encoding.Unicode, 1);

            int i;
            string columnName;
            string strValue = "";
            for (i = 0; i < dgv.Columns.Count; i++)
            {
                //隐藏列
                columnName = dgv.Columns[i].Name;
                // Checkbox-style columns are skipped by name, and columns the data table lacks
                // are skipped too, so header and data rows stay aligned.
                if (columnName == "cb_check" || columnName == "选择" || columnName == "check" || !dt.Columns.Contains(columnName))
                {

                }
                else { strValue = strValue + columnName + "\t"; }

            }

            writer.WriteLine(strValue);

            foreach (System.Data.DataRow row in dt.Rows)
            {
                strValue = "";
                for (i = 0; i < dgv.Columns.Count; i++)
                {

                    //遍历标头   
                    columnName = dgv.Columns[i].Name;
                    if (columnName == "cb_check" || columnName == "选择" || columnName == "check" || !dt.Columns.Contains(columnName))
                    {

                    }
                    else
                    {
                        // Uses the same filter as the header loop, so each value lands under its
                        // own header. Every line, including the header, ends with a tab.
                        strValue += row[columnName].ToString();
                        strValue += "\t";
                    }

                }
                writer.WriteLine(strValue);

            }

            writer.Close();


            //启动Excel
            Excel.Application oaxc = new Excel.Application() as Excel.Application;
            //创建模板
            Excel.Workbook wb = oaxc.Application.Workbooks.Add(filePath);
            //设置显示
            oaxc.Visible = true;

            // Removes the loading picture added by dgv_export_excel. This also clears the guard
            // that blocks a second export.
            img_display_node(dgv.FindForm());

        }


        private static void img_display(System.Windows.Forms.Form forms)
        {
            PictureBox pictureBox1 = new PictureBox();
            // dgv_export_excel and img_display_node find this picture by this name, so the name
            // must stay in sync with theirs.
            pictureBox1.Name = "pb_img_download";

            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackColor = Color.Transparent;

            // The path is relative to the current working directory, not the startup path. If the
            // file is missing, FromFile throws.
            Image image = Image.FromFile("img/Loading.gif");
            pictureBox1.Image = image;
            pictureBox1.InitialImage = image;
            pictureBox1.Size = new Size(150, 150);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            // Places the 150x150 picture 150 pixels left of and above the form centre.
            pictureBox1.Location = new System.Drawing.Point(forms.Width / 2 - 150, forms.Height / 2 - 150);
            forms.Controls.Add(pictureBox1);

            //将控件的z - order设置为0 将其显示在顶层
            forms.Controls.SetChildIndex(pictureBox1, 0);

        }


        private static void img_display_node(System.Windows.Forms.Form form)
        {
            // Keeps the loading picture visible for at least one more second after Excel is
            // opened.
            Thread.Sleep(1000);

            Control pb = form.FindControl("pb_img_download");

            if (pb != null)
            {
                // This runs on the worker thread, so the removal is marshalled to the UI thread
                // with Invoke. Controls must not be changed from another thread.
                form.Invoke(new System.EventHandler(delegate (object sender, System.EventArgs e)
                {
                    form.Controls.Remove(pb);
                }));
            }
        }


        /// <summary>
        /// 导出表格数据
        /// </summary>
        public static void dgv_export_excel(DataGridView dgv, System.Data.DataTable dt)
        {
            // While an earlier export's loading picture is still on the form, a second export is
            // refused.
            Control pb = dgv.FindForm().FindControl("pb_img_download");

            if (pb != null)
            {
                MessageBox.Show("请等待执行完毕！");
                return;
            }

            // The picture is added before the thread starts, so the worker's final cleanup always
            // finds it.
            GenericHelp.img_display(dgv.FindForm());

            Thread cThread = new Thread(new ParameterizedThreadStart(GenericHelp.img_download));
            exceldata exceldata = new exceldata()
            {
                dgv = dgv,
                dt = dt
            };

            // The method returns immediately. Writing the file and starting Excel happen on the
            // new thread.
            cThread.Start(exceldata);
        }


        public static void ExportToExcel(System.Data.DataTable dataTable, string filePath)
        {
            // Removes carriage returns and line feeds from the path before saving.
            filePath = Regex.Replace(filePath, @"[\r\n]", "");

            // 创建一个新的 Excel 文档
            using (ExcelPackage package = new ExcelPackage())
            {
                // 添加一个 Excel 工作表
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");

                // 添加列标题
                int columnIndex = 1;
                foreach (DataColumn column in dataTable.Columns)
                {
                    // Headers are translated, falling back to the raw column name when the
                    // translation is null. AutoFit runs while only the header cell is filled, so
                    // the width follows the header text alone.
                    worksheet.Cells[1, columnIndex].Value = GlobalTransHelper.TransMsg(column.ColumnName, false) ?? column.ColumnName;
                    //翻译列标题
                    worksheet.Column(columnIndex).AutoFit();

                    columnIndex++;
                }

                // 添加数据行
                for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    for (int columnIndex2 = 0; columnIndex2 < dataTable.Columns.Count; columnIndex2++)
                    {
                        // Data starts on row 2 under the header and every cell is written as a
                        // string. DBNull values become empty text.
                        worksheet.Cells[rowIndex + 2, columnIndex2 + 1].Value = dataTable.Rows[rowIndex][columnIndex2].ToString();
                    }
                }

                // 保存 Excel 文档
                package.SaveAs(new FileInfo(filePath));
            }
        }
        /// <summary>
        /// 导出表格数据标红
        /// </summary>
        public static void ExportToExcel(System.Data.DataTable dataTable, string filePath, List<string> keys)
        {

            // 创建一个新的 Excel 文档
            using (ExcelPackage package = new ExcelPackage())
            {
                // 添加一个 Excel 工作表
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");

                // 添加列标题
                int columnIndex = 1;
                foreach (DataColumn column in dataTable.Columns)
                {
                    worksheet.Cells[1, columnIndex].Value = GlobalTransHelper.TransMsg(column.ColumnName, false) ?? column.ColumnName;
                    worksheet.Column(columnIndex).AutoFit();
                    // Header cells whose column name is in keys get red text. The data cells in
                    // those columns keep the default style.
                    if (keys.Contains(column.ColumnName))
                    {
                        using (ExcelRange r1 = worksheet.Cells[1, columnIndex, 1, columnIndex])
                        {
                            r1.Style.Font.Color.SetColor(Color.Red); // 标题字体标红
                        }
                    }
                    columnIndex++;
                }

                // 添加数据行
                for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    for (int columnIndex2 = 0; columnIndex2 < dataTable.Columns.Count; columnIndex2++)
                    {
                        // Fills data the same way as the overload without keys.
                        worksheet.Cells[rowIndex + 2, columnIndex2 + 1].Value = dataTable.Rows[rowIndex][columnIndex2].ToString();
                    }
                }

                // 保存 Excel 文档
                package.SaveAs(new FileInfo(filePath));
            }
        }



        /// <summary>
        /// 用于连接远程文件夹
        /// </summary>
        /// <param name="path">远程文件夹路径(对应相应的字典)</param>
        /// <param name="userName">用户名(对应相应的字典)</param>
        /// <param name="passWord">密码(对应相应的字典)</param>
        /// <returns>连接是否成功的布尔型返回值</returns>
        public static bool connectState(string path, string userName, string passWord)
        {
            bool state = false;
            Process proc = new Process();

            try
            {
                proc.StartInfo.FileName = "cmd.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
                proc.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
                proc.StartInfo.RedirectStandardError = true;//重定向标准错误输出
                proc.StartInfo.CreateNoWindow = true;//不显示程序窗口
                proc.Start();//启动程序

                //向cmd窗口发送输入信息
                string dosLine = "net use " + EscapeCmdArg(path) + " " + EscapeCmdArg(passWord) + " /user:" + EscapeCmdArg(userName);

                proc.StandardInput.WriteLine(dosLine);
                // Sending "exit" ends the cmd session so the wait loop below can finish.
                proc.StandardInput.WriteLine("exit");

                while (!proc.HasExited)
                {
                    proc.WaitForExit(1000);
                }

                //获取cmd窗口的输出信息
                string errormsg = proc.StandardError.ReadToEnd();//StandardError

                proc.StandardError.Close();
                if (string.IsNullOrEmpty(errormsg))
                {
                    state = true;
                }
                else
                {
                    throw new Exception(errormsg);
                }
            }
            catch (Exception ex)
            {
                state = true;
                Log.WriteTextLog("异常信息：" + ex.Message);
                throw ex;
            }
            finally
            {
                // Runs on both success and failure so the cmd process handle is always released.
                proc.Close();
                proc.Dispose();
            }

            return state;
        }

        /// <summary>
        /// 转义cmd特殊字符并去掉换行
        /// </summary>
        private static string EscapeCmdArg(string value)
        {
            // Null and empty values are returned unchanged.
            if (string.IsNullOrEmpty(value)) return value;
            value = Regex.Replace(value, @"[\r\n]", "");
            // Prefixes each cmd metacharacter with a caret so cmd treats it as a literal. For
            // example, "a&b" becomes "a^&b" and "50%" becomes "50^%".
            return Regex.Replace(value, @"([\^&|<>()%!""])", "^$1");
        }




        public static string curl_get(string url)
        {
            string content = string.Empty;

            WebClient MyWebClient = new WebClient();

            //连接网页
            Stream myStream = MyWebClient.OpenRead(url);


            // Decodes the response with Encoding.Default, the system ANSI code page, whatever
            // charset the server declares.
            StreamReader mySR = new StreamReader(myStream, Encoding.Default);

            //读取数据
            content = mySR.ReadToEnd();
            mySR.Close();

            return content;
        }

        public static string curl_post(string url, string postData)
        {


            // The body is encoded as UTF-8, and ContentLength is the byte count, not the character
            // count, so multi-byte characters are measured correctly.
            byte[] arrPostDatas = System.Text.Encoding.UTF8.GetBytes(postData);
            HttpWebRequest hep = (HttpWebRequest)HttpWebRequest.Create(url);
            hep.Method = "POST";
            hep.ContentType = "application/x-www-form-urlencoded";
            hep.ContentLength = arrPostDatas.Length;


            Stream newStream = hep.GetRequestStream();
            newStream.Write(arrPostDatas, 0, arrPostDatas.Length);
            newStream.Close();

            HttpWebResponse redp = (HttpWebResponse)hep.GetResponse();
            // Like curl_get, the reply is decoded with Encoding.Default.
            StreamReader loStreamReader = new StreamReader(redp.GetResponseStream(), System.Text.Encoding.Default);
            string loResult = loStreamReader.ReadToEnd();
            loStreamReader.Close();

            return loResult;

        }


        /// <summary>
        /// 方法描述： JSON
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="JSONData">JSON数据</param>
        /// <returns>返回JSON</returns>
        public static string curl_post_json(string url, string JSONData)
        {
            byte[] arrPostDatas = System.Text.Encoding.UTF8.GetBytes(JSONData);
            HttpWebRequest hep = (HttpWebRequest)HttpWebRequest.Create(url);
            hep.Method = "POST";
            hep.ContentLength = arrPostDatas.Length;
            // The JSON body is sent with a text/xml content type.
            hep.ContentType = "text/xml";
            Stream newStream = hep.GetRequestStream();


            // send the Post 
            newStream.Write(arrPostDatas, 0, arrPostDatas.Length);


            hep.Timeout = 1000 * 90;  //毫秒  1秒=1000
            hep.Headers.Set("Pragma", "no-cache");  //Cache-Control:no-cache

            // Get the response 
            HttpWebResponse loWebResponse = (HttpWebResponse)hep.GetResponse();
            Stream stream = loWebResponse.GetResponseStream();
            // Unlike curl_get and curl_post, this response is decoded as UTF-8.
            Encoding encoding = Encoding.UTF8;
            StreamReader loResponseStream = new StreamReader(stream, encoding);
            string Json = loResponseStream.ReadToEnd();


            stream.Dispose();
            loResponseStream.Dispose();
            return Json;
        }



        /// <summary>
        /// A busy wait: it spins the CPU and blocks the calling thread for the whole interval. On
        /// the UI thread, the window does not repaint during that time.
        /// </summary>
        public static void timeDelayMs(int iInterval)
        {
            DateTime tDateTimeb = DateTime.Now;
            while (tDateTimeb.AddMilliseconds(iInterval) > DateTime.Now)
            {
                //Do nothing.
            }
        }

        /// <summary>
        /// The same busy wait as timeDelayMs but measured in minutes, so one call can block its
        /// thread for minutes.
        /// </summary>
        public static void timeMinutes(int iInterval)
        {
            DateTime tDateTimeb = DateTime.Now;
            while (tDateTimeb.AddMinutes(iInterval) > DateTime.Now)
            {
                //Do nothing.
            }
        }


        /// <summary>
        /// 将DataRow[]类型转换为DataTable类型
        /// 勿删
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(DataRow[] rows)
        {
            // Null or empty input returns null rather than an empty table, so callers must check
            // before using the result.
            if (rows == null || rows.Length == 0) return null;
            // Clone copies only the schema of the first row's table. ImportRow then copies each
            // row's values and row state into the new table.
            DataTable tmp = rows[0].Table.Clone();  // 复制DataRow的表结构
            foreach (DataRow row in rows)
                tmp.ImportRow(row);  // 将DataRow添加到DataTable中
            return tmp;
        }

        /// <summary>
        /// string1转换double
        /// </summary>
        /// <param name="strText">数字</param>
        /// <returns></returns>

        public static double ToDouble(string strText)
        {
            double iForm;

            if (double.TryParse(strText, out iForm)) return iForm;
            else return 0;
        }


        /*功能:计算两个日期相差的天数*/
        public static int DateDiff(string dateStart, string dateEnd)
        {
            // Round-tripping through ToShortDateString drops the time of day. A start late one
            // evening and an end early the next morning, two hours apart, therefore count as 1
            // day. An end before the start gives a negative count.
            DateTime tdateStart = Convert.ToDateTime(Convert.ToDateTime(dateStart).ToShortDateString());
            DateTime tdateEnd = Convert.ToDateTime(Convert.ToDateTime(dateEnd).ToShortDateString());
            System.TimeSpan ts = tdateEnd.Subtract(tdateStart);
            return ts.Days;
        }


        #region 功能-获取生产信息
        /// <summary>
        /// 功能-获取生产信息
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetProduction()
        {
            PublicModelTables Production_Info = new PublicModelTables("Production_Info");
            string ModelStr = "";
            string Production_Line = get_cfg_value("Line_No");
            // The fragment starts with "and". It selects rows with Production_state 1, state 1 or
            // 2, and the configured Line_No. Single quotes in the line number are doubled so they
            // stay inside the SQL string literal.
            ModelStr += " and  Production_state=1 and (state=1 or state=2) and Line_No='" + Production_Line.Replace("'", "''") + "'";
            Dictionary<string, string> Production = Production_Info.get_item(ModelStr, 0);
            return Production;
        }
        #endregion

        #region Hex16进制
        /// <summary>
        /// 字符转成byte数字
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string hex)
        {
            // Reads two characters per byte. An odd trailing character is ignored, so "0AFF" gives
            // {0x0A, 0xFF} and "ABC" gives {0xAB}. Non-hex characters make Convert.ToByte throw.
            int NumberChars = hex.Length / 2;
            byte[] bytes = new byte[NumberChars];
            using (var sr = new StringReader(hex))
            {
                for (int i = 0; i < NumberChars; i++)
                    bytes[i] = Convert.ToByte(new string(new char[2] { (char)sr.Read(), (char)sr.Read() }), 16);
            }
            return bytes;
        }
        #endregion

        #region ComboBox-Composition 组装下拉列表
        /// <summary>
        /// ComboBox-Composition 组装下拉列表
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="key_values">数据选取 例:key-value  key-key value-value</param>
        /// <returns></returns>
        public static System.Data.DataTable ComboBox_Composition(System.Data.DataTable data, Dictionary<string, string> keyValues)
        {
            System.Data.DataTable newDataTable = new System.Data.DataTable();

            // Each key becomes a column name in the new table, and each value names the source
            // column to copy from. For example, {"key":"id","value":"name"} builds columns key and
            // value filled from id and name.
            foreach (KeyValuePair<string, string> pair in keyValues)
            {
                DataColumn newColumn = new DataColumn(pair.Key);
                newDataTable.Columns.Add(newColumn);
            }

            for (int index = 0; index < data.Rows.Count; index++)
            {
                DataRow oldRow = data.Rows[index];
                DataRow newRow = newDataTable.NewRow();

                foreach (KeyValuePair<string, string> pair in keyValues)
                {
                    // A value that names a column missing from data throws here.
                    newRow[pair.Key] = oldRow[pair.Value];
                }

                newDataTable.Rows.Add(newRow);
            }

            return newDataTable;
        }
        #endregion

        #region 功能-计数长度
        /// <summary>
        /// 功能-计数长度
        /// </summary>
        /// <param name="count"></param>
        /// <param name="Length"></param>
        /// <returns></returns>
        public static string ToBarCount(int count, int Length)
        {
            string barCount = "";
            // Left-pads with zeros to Length digits, so count 7 with Length 4 gives "0007". When
            // the number already has Length digits or more, no zeros are added.
            for (int i = 0, num = Length - count.ToString().Length; i < num; i++)
            {
                barCount += "0";
            }
            barCount += count.ToString();
            return barCount;
        }
        #endregion

        #region 转成ASCII码
        /// <summary>
        /// 转成ASCII码
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string values)
        {
            // Characters outside ASCII become '?'. A line feed byte (0x0A) is appended so a device
            // reading line by line sees the value as one complete line.
            byte[] buff = Encoding.ASCII.GetBytes(values);
            List<byte> list = buff.ToList();
            list.Add(0x0A);
            return buff = list.ToArray();
        }
        #endregion

        #region 获取TXT文件内容
        /// <summary>
        /// 获取TXT文件内容
        /// </summary>
        /// <param name="path">地址</param>
        /// <param name="fileName">txt文件名</param>
        /// <param name="content">文本内</param>
        /// <returns></returns>
        public static string GetTxtFile(string path, string fileName, string content)
        {
            var files = Path.Combine(path, fileName);
            string dataStr = string.Empty;
            if (File.Exists(files))
            {
                // Empty content means read. Any other content overwrites the file. A missing file
                // is created with the content and returns an empty string.
                if (string.IsNullOrEmpty(content))
                {
                    dataStr = File.ReadAllText(path.Trim() + "\\" + fileName.Trim());
                }
                else
                {
                    File.WriteAllText(path.Trim() + "\\" + fileName.Trim(), content);
                }
            }
            else
            {
                // Creates the folder when needed, then writes the content into a new file. Even an
                // empty content creates an empty file.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                File.WriteAllText(path.Trim() + "\\" + fileName.Trim(), content);
            }
            return dataStr;
        }
        #endregion
    }


    /// <summary>
    /// Bundles the grid and table into one object so both can pass through the single object
    /// parameter of ParameterizedThreadStart.
    /// </summary>
    public class exceldata
    {
        public DataGridView dgv { get; set; }
        public DataTable dt { get; set; }
    }
}
