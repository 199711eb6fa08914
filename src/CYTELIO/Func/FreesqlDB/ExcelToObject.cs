/*
 * Loads spreadsheet rows as a DataTable, a typed list, key/value rows or parameterised INSERT
 * statements, or saves them straight to a table. Every reader first passes the path through
 * XlsToXlsx, which turns a legacy .xls into a temporary .xlsx through Excel automation. It reads
 * that file with MiniExcel or EPPlus, then calls FileDel, which removes only such converted
 * copies. The dictionary-based methods rename columns through a mapping from spreadsheet key to
 * output key.
 */
using CYTELIO.Common;
using MiniExcelLibs;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYTELIO.Func.FreesqlDB
{
    public class ExcelToObject
    {
        /// <summary>
        /// 简单文件格式转换
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static (string path, bool isdel) XlsToXlsx(string path)
        {
            string filetype = Path.GetExtension(path);
            // Only an ".xls" extension, in any case, is converted; any other extension returns
            // the path unchanged with isdel false.
            if (string.Equals(filetype, ".xls", StringComparison.OrdinalIgnoreCase))
            {
                string filePath = path;
                object filename = Type.Missing;
                // Starts Excel through COM automation, so Excel must be installed where this runs.
                Excel.Application appExcel = new Excel.Application();
                filename = filePath;
                try
                {
                    Excel.Workbook excelBook = appExcel.Workbooks.Open
                                                (filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    string FileRestore = Path.GetFullPath("./Files/");
                    // The copy goes in ./Files/ under the current directory. A new GUID plus a
                    // timestamp keeps names from colliding.
                    string Filename = FileRestore + Guid.NewGuid().ToString() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                    excelBook.SaveAs(Filename, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing,
                         Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                         Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);//可以忽略格式转换警告
                    excelBook.Close(Type.Missing, Type.Missing, Type.Missing);
                    // isdel true marks the returned path as a temporary copy for FileDel to
                    // remove.
                    return (Filename, true);
                }
                finally
                {
                    // Excel is quit also when opening or saving fails, so no hidden Excel stays behind.
                    appExcel.Quit();
                }
            }
            else { return (path, false); }

        }

        /// <summary>
        /// 删除旧表
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static void FileDel(string path, bool isdel)
        {
            // Deletes only when isdel is true, so a caller's own .xlsx file is never removed.
            if (isdel)
            {
                File.Delete(path);
            }
        }

        public static List<T> ExcelToList<T>(string path) where T : new()
        {
            var filetype = XlsToXlsx(path);

            // MiniExcel reads the first sheet and uses the first row as column names.
            var data = MiniExcel.QueryAsDataTable(filetype.path);
            // TableToList maps the table rows onto new T objects, so T needs a parameterless
            // constructor.
            var datalist = TableToList.ToList<T>(data);

            // The converted copy is deleted only after the data is in memory.
            FileDel(filetype.path, filetype.isdel);

            return datalist;
        }

        public static DataTable ExcelToTable(string path)
        {
            var filetype = XlsToXlsx(path);

            var data = MiniExcel.QueryAsDataTable(filetype.path);

            FileDel(filetype.path, filetype.isdel);

            return data;
        }

        /// <summary>
        /// 读取xlsx格式的excel
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable ExcelPackageToTable(string path)
        {
            // The converted copy is read, then deleted like in the other readers.
            var filetype = XlsToXlsx(path);
            //读取excel转Datatable
            DataTable dt = new DataTable();
            FileInfo file = new FileInfo(filetype.path);
            using (ExcelPackage excel = new ExcelPackage(file))
            {
                //excel.Workbook.Worksheets[1] 索引从1开始
                ExcelWorksheet worktable = excel.Workbook.Worksheets[1];
                //添加表头
                foreach (var firstRowCell in worktable.Cells[1, 1, 1, worktable.Dimension.Columns])
                {
                    // Header texts become column names. A repeated header text makes Columns.Add
                    // throw, and an empty one gets a default column name.
                    dt.Columns.Add(firstRowCell.Text);
                }
                // 添加数据
                for (int rowNumber = 2; rowNumber <= worktable.Dimension.Rows; rowNumber++)
                {
                    // Covers rows 2 to the sheet's used range. Blank rows inside that range become
                    // rows of empty strings.
                    DataRow dr = dt.Rows.Add();
                    for (int columnnumber = 1; columnnumber <= worktable.Dimension.Columns; columnnumber++)
                    {
                        // Each cell is stored as its displayed text, so numbers and dates are
                        // strings formatted as on the sheet.
                        dr[columnnumber - 1] = worktable.Cells[rowNumber, columnnumber].Text;
                    }
                }
            }
            FileDel(filetype.path, filetype.isdel);
            return dt;
        }

        /// <summary>
        /// 查询字典和列别名对应，处理表关键字后生成查询语句
        /// </summary>
        /// <param name="path"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> ExcelToDictionary(string path, Dictionary<string, string> dic = null)
        {
            // A null mapping becomes empty and matches nothing, so the method then returns all raw
            // rows.
            if(dic is null)
            {
                dic = new Dictionary<string, string>();
            }
            var filetype = XlsToXlsx(path);

            var data = MiniExcel.QueryAsDataTable(filetype.path);
            var datalist = TableToList.ToDictionary(data);

            FileDel(filetype.path, filetype.isdel);

            List<Dictionary<string, string>> tableList = new List<Dictionary<string, string>>();
            Dictionary<string, string> keyValues = new Dictionary<string, string>();
            for (int i = 0; i < datalist.Count; i++)
            {
                keyValues = new Dictionary<string, string>();

                foreach (var item in dic.Keys)
                {
                    // The lookup key is the mapping key as TransMsg returns it, or the key itself
                    // when TransMsg returns null. The output key is the mapping's value.
                    var key = item.TransMsg() ?? item;
                    if (datalist[i].ContainsKey(key))
                    {
                        // Two mapping keys found in one row with the same output value make Add
                        // throw.
                        keyValues.Add(dic[item], datalist[i][key]);
                    }
                }
                // Rows with no mapped column are dropped.
                if(keyValues.Count > 0)
                {
                    tableList.Add(keyValues);
                }
            }

            // If no row matched anything, every raw row is returned with its spreadsheet headers
            // as keys, instead of an empty list.
            return tableList.Count > 0? tableList: datalist;
        }


        /// <summary>
        ///  查询字典和列别名对应，处理表关键字后批量生成查询语句
        /// </summary>
        /// <param name="path"></param>
        /// <param name="tableName"></param>
        /// <param name="listOrderFieldNames">[0]-订单内码栏位名[1]-订单栏位内码方式</param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> ExcelToSqlDictionary(string path,string tableName, List<string> listOrderFieldNames, Dictionary<string, string> dic = null)
        {
            Dictionary<string, Dictionary<string, string>> keys = new Dictionary<string, Dictionary<string, string>>();
            if (dic is null)
            {
                dic = new Dictionary<string, string>();
            }

            var filetype = XlsToXlsx(path);
            var data = MiniExcel.QueryAsDataTable(filetype.path);
            var datalist = TableToList.ToDictionary(data);

            FileDel(filetype.path, filetype.isdel);
            string sqlString = string.Empty;
            string keyString = string.Empty;
            string valueString = string.Empty;

            Dictionary<string, string> keyValues = new Dictionary<string, string>();

            // Used below to fetch a serial number for each row when listOrderFieldNames is not
            // empty.
            PublicModelTables modelorder = new PublicModelTables(tableName);

            for (int i = 0; i < datalist.Count; i++)
            {
                keyValues = new Dictionary<string, string>();
 
                // Example: mapping {"Name": "user_name"} and row 2 give " INSERT INTO t
                // (user_name) VALUES(@user_name2)" with @user_name2 set to that row's Name cell.
                // Table and column names go into the text as given; only the values are
                // parameters.
                sqlString = " INSERT INTO " + tableName;
                keyString = string.Empty;
                valueString = string.Empty;
                foreach (var item in dic.Keys)
                {
                    if (datalist[i].ContainsKey(item))
                    {
                        keyString += dic[item] + ",";                      
                        valueString += "@" + dic[item] + i.ToString() + ",";
                        // The row number in each parameter name keeps names distinct across rows.
                        keyValues.Add("@"+dic[item]+i.ToString(), datalist[i][item]);
                    }
                }
                // When given, the list needs two entries: [0] names the extra column and [1] is
                // passed to serial_number. A new number is fetched for every row.
                if (listOrderFieldNames.Count>0)
                {
                    string serialNumber = modelorder.serial_number(listOrderFieldNames[1])["serial_number"] ;
                    keyString += listOrderFieldNames[0]+",";
                    valueString += "@"+ listOrderFieldNames[0]+i+",";
                    keyValues.Add("@"+ listOrderFieldNames[0]+i, serialNumber);
                }
                // A row with no mapped column and no serial column yields no statement.
                if(!string.IsNullOrEmpty(keyString) && !string.IsNullOrEmpty(valueString))
                {
                    sqlString += " (" + keyString.Trim(',') + ") VALUES(" + valueString.Trim(',') + ")";
                    // The statement text is the key, and the row index inside it makes each key
                    // unique.
                    keys.Add(sqlString, keyValues);
                }

            }


            // Returns null, not an empty dictionary, when no statement was built.
            return keys.Count > 0 ? keys : null;
        }

        /// <summary>
        /// 查询字典和列别名对应，处理表关键字后直接执行批量保存
        /// </summary>
        /// <param name="path"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static int ExcelToDictionary(string path, string tableName, Dictionary<string, string> dic = null)
        {
            // Same renaming as the other ExcelToDictionary overload but without TransMsg. For
            // example, mapping {"Name": "user_name"} turns a row {Name: A, Age: 3} into
            // {user_name: A}.
            if (dic is null)
            {
                dic = new Dictionary<string, string>();
            }
            var filetype = XlsToXlsx(path);

            var data = MiniExcel.QueryAsDataTable(filetype.path);
            var datalist = TableToList.ToDictionary(data);

            FileDel(filetype.path, filetype.isdel);

            List<Dictionary<string, string>> tableList = new List<Dictionary<string, string>>();
            for (int i = 0; i < datalist.Count; i++)
            {
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                foreach (var item in dic.Keys)
                {
                    if (datalist[i].ContainsKey(item))
                    {
                        keyValues.Add(dic[item], datalist[i][item]);
                    }
                }
                if (keyValues.Count > 0)
                {
                    tableList.Add(keyValues);
                }
            }
            PublicModelTables model = new PublicModelTables(tableName);
            // Inserts the renamed rows, or every raw row with header keys when none matched.
            // insert_db's error text is discarded, and only the count is returned.
            int count = model.insert_db(model.table_name, tableList.Count > 0 ? tableList : datalist, out string error);
            return count;
        }

    }
}
