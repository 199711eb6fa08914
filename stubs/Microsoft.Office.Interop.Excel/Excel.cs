// Stand-in for Excel through Office interop (Microsoft.Office.Interop.Excel): workbooks are read and written with
// NPOI; making the application visible saves each workbook made from a text file as <name>.xlsx beside that file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class _Application
    {
        private bool visible;

        public Application Application => (Application)this;

        public Workbooks Workbooks { get; } = new Workbooks();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    foreach (Workbook wb in Workbooks.List)
                    {
                        if (wb.ShowPath != null)
                        {
                            wb.Write(wb.ShowPath);
                        }
                    }
                }
            }
        }

        public void Quit()
        {
            foreach (Workbook wb in Workbooks.List.ToArray())
            {
                wb.Close(null, null, null);
            }
        }
    }

    public class Application : _Application
    {
    }

    public class Workbooks
    {
        internal List<Workbook> List = new List<Workbook>();

        /// <summary>
        /// Only Filename is read; ReadOnly, Password, Editable and the other arguments are ignored
        /// here, whereas Excel applies them when it opens the file.
        /// </summary>
        public Workbook Open(object Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream fs = File.OpenRead((string)Filename))
            {
                return Keep(new Workbook(this, WorkbookFactory.Create(fs), null));
            }
        }

        /// <summary>
        /// Opens a tab-separated text file (the encoding is taken from its byte order mark) as a one-sheet workbook.
        /// </summary>
        public Workbook Add(object Template)
        {
            string path = (string)Template;
            var book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(Path.GetFileNameWithoutExtension(path));
            string[] lines = File.ReadAllLines(path);
            for (int r = 0; r < lines.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                string[] cells = lines[r].Split('\t');
                for (int c = 0; c < cells.Length; c++)
                {
                    if (cells[c] == "")
                    {
                        continue;
                    }
                    if (double.TryParse(cells[c], NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
                        && d.ToString(CultureInfo.InvariantCulture) == cells[c])
                    {
                        row.CreateCell(c).SetCellValue(d);
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue(cells[c]);
                    }
                }
            }
            return Keep(new Workbook(this, book, Path.ChangeExtension(path, ".xlsx")));
        }

        private Workbook Keep(Workbook wb)
        {
            List.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        private Workbooks owner;
        private IWorkbook book;
        internal string ShowPath;

        internal Workbook(Workbooks owner, IWorkbook book, string showPath)
        {
            this.owner = owner;
            this.book = book;
            ShowPath = showPath;
        }

        /// <summary>
        /// FileFormat and every other argument except Filename are ignored, and the file is always
        /// written as .xlsx (an .xls workbook is copied into a new .xlsx workbook first). Excel
        /// instead writes the format asked for and takes the new file as the workbook's path, while
        /// here ShowPath keeps its old value.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Write((string)Filename);
        }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is written. In Excel, a true
        /// SaveChanges saves the workbook before it closes.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            book.Close();
            owner.List.Remove(this);
        }

        internal void Write(string path)
        {
            IWorkbook x = book as XSSFWorkbook ?? ToXssf(book);
            using (var fs = new FileStream(path, FileMode.Create))
            {
                x.Write(fs);
            }
        }

        private static XSSFWorkbook ToXssf(IWorkbook from)
        {
            var x = new XSSFWorkbook();
            var dateStyles = new Dictionary<string, ICellStyle>();
            for (int s = 0; s < from.NumberOfSheets; s++)
            {
                ISheet src = from.GetSheetAt(s);
                ISheet dst = x.CreateSheet(src.SheetName);
                for (int r = src.FirstRowNum; r <= src.LastRowNum; r++)
                {
                    IRow row = src.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    IRow nrow = dst.CreateRow(r);
                    foreach (ICell c in row)
                    {
                        CellType t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                        if (t == CellType.Numeric)
                        {
                            ICell n = nrow.CreateCell(c.ColumnIndex);
                            n.SetCellValue(c.NumericCellValue);
                            if (DateUtil.IsCellDateFormatted(c))
                            {
                                string f = c.CellStyle.GetDataFormatString();
                                if (!dateStyles.TryGetValue(f, out ICellStyle st))
                                {
                                    st = x.CreateCellStyle();
                                    st.DataFormat = x.CreateDataFormat().GetFormat(f);
                                    dateStyles.Add(f, st);
                                }
                                n.CellStyle = st;
                            }
                        }
                        else if (t == CellType.Boolean)
                        {
                            nrow.CreateCell(c.ColumnIndex).SetCellValue(c.BooleanCellValue);
                        }
                        else if (t == CellType.String)
                        {
                            nrow.CreateCell(c.ColumnIndex).SetCellValue(c.StringCellValue);
                        }
                    }
                }
            }
            return x;
        }
    }
}
