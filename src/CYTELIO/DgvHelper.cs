/*
 * Extension helpers that build and fill WinForms DataGridView columns and move values between
 * named controls, model objects, DataRows and DataTables. Controls are matched to data by the part
 * of their name after the first underscore, and GetControlValue, SetControlValue and ConvertValue
 * handle each supported control type. A second group of methods turns a flat DataTable into group
 * header rows, each followed by its detail rows, and shows it as a foldable grid. FormatExpendData
 * builds that table, ShowAsExpendDGV with AddExpendCol and ExpendChange displays and toggles it,
 * and GetDataFromFormatTable strips the header rows again. Row selection is read from a checkbox
 * that must sit in column 0.
 */
using CYTELIO.Common;
using CYTELIO.Models;
using CYTELIO.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CYTELIO
{
    public static class DgvHelper
    {
        /// <summary>
        /// 根据类型特性生成列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="type"></param>
        public static void GenerateColumnsByModel(this DataGridView dgv, Type type)
        {
            // The grid is made display-only and the new-row placeholder is turned off, so every
            // row in it comes from SetListData.
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.Columns.Clear();
            // Each public property of the type becomes one unbound column, named after the
            // property, in the order GetProperties returns them. SetListData relies on this same
            // order to place values, so both calls must use the same type.
            var ps = type.GetProperties();
            foreach (var p in ps)
            {
                // The header comes from the property's ModelAttribute DisplayName. A property
                // without the attribute, or with an empty DisplayName, gets an empty header and is
                // hidden by the next loop.
                dgv.Columns.Add(p.Name, p.GetCustomAttribute<ModelAttribute>()?.DisplayName ?? "");
                dgv.Columns[p.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.HeaderText == "") col.Visible = false;
            }
        }

        /// <summary>
        /// 批量设置dgv行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dgv"></param>
        /// <param name="type"></param>
        /// <param name="list"></param>
        public static void SetListData<T>(this DataGridView dgv, Type type, List<T> list) where T : BaseModel
        {
            // Values are added by position, so each row gets one value per property in the same
            // order GenerateColumnsByModel used to create the columns. Calling this on a grid
            // built for another type puts values under the wrong columns.
            var ps = type.GetProperties();
            foreach (var t in list)
            {
                List<object> objects = new List<object>();
                foreach (var p in ps)
                {
                    objects.Add(p.GetValue(t));
                }
                // Rows.Add with an object array creates an unbound row. An empty list adds
                // nothing, and existing rows are kept.
                dgv.Rows.Add(objects.ToArray());
            }
        }

        /// <summary>
        /// 增加全选列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="width"></param>
        public static void AddSelectCol(this DataGridView dgv, int width = 50)
        {
            // Adds a select-all checkbox column, named "check", whose header cell ticks or clears
            // every row.
            DataGridViewCheckBoxColumn cbx = new DataGridViewCheckBoxColumn();
            cbx.Width = width;
            cbx.Name = "check";
            dgv.Columns.Add(cbx);
            var checkHead = new DatagridViewCheckBoxHeaderCell() { Value = "" };
            checkHead.OnCheckBoxClicked += (bool? state) =>
            {
                // A null state means the header has no definite checked value, and then the rows
                // are left unchanged.
                if (state.HasValue)
                {
                    // Ending the edit first commits any checkbox the user is still editing, so the
                    // loop's values are not overwritten by a pending edit.
                    dgv.EndEdit();
                    foreach (DataGridViewRow dr in dgv.Rows)
                    {
                        // The handler writes to cell 0 and the header is set on Columns[0]. Both
                        // only reach the new checkbox column when the grid had no columns before
                        // this call, which is the order DGVInit uses.
                        dr.Cells[0].Value = state;
                    }
                }
            };
            dgv.Columns[0].HeaderCell = checkHead;
        }

        /// <summary>
        /// 增加一个文字列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="col_value"></param>
        /// <param name="col_text"></param>
        /// <param name="is_readonly"></param>
        public static void AddTextCol(this DataGridView dgv, string col_value, string col_text, bool is_readonly = true, int? width = null, int index = -1)
        {
            // The name and DataPropertyName are both col_value, so the column binds to that field
            // and can be found by that name. The header text goes through
            // GlobalTransHelper.TransMsg.
            var tadd = new DataGridViewTextBoxColumn
            {
                DataPropertyName = col_value,
                HeaderText = GlobalTransHelper.TransMsg(col_text),
                Name = col_value,
                ReadOnly = is_readonly,
            };
            if (width != null) tadd.Width = width.Value;
            // The default index of -1 appends the column. Any index of 0 or more inserts it at
            // that position and moves later columns right.
            if (index > -1)
            {
                dgv.Columns.Insert(index, tadd);
            }
            else dgv.Columns.Add(tadd);
        }

        /// <summary>
        /// In this overload each dictionary key is the header caption and each value is the bound
        /// field and column name. AddTextColFromDic uses the opposite mapping.
        /// </summary>
        public static void AddTextCol(this DataGridView dgv, Dictionary<string, string> colDics, bool is_readonly = true, bool sortable = true)
        {
            foreach (var colDic in colDics)
            {
                var tadd = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = colDic.Value,
                    HeaderText = GlobalTransHelper.TransMsg(colDic.Key),
                    ReadOnly = is_readonly,
                    Name = colDic.Value,
                };
                // Columns stay sortable by default, and passing sortable = false turns off sorting
                // by header click.
                if (!sortable) tadd.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(tadd);
            }
        }

        /// <summary>
        /// Here the key is the bound field and column name and the value is the caption, for
        /// example {"UserName": "Name"} binds UserName under a translated "Name" header. Columns
        /// are added in the dictionary's enumeration order.
        /// </summary>
        public static void AddTextColFromDic(this DataGridView dgv, Dictionary<string, string> colDics, bool is_readonly = true, bool sortable = true)
        {
            foreach (var colDic in colDics)
            {
                var tadd = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = colDic.Key,
                    HeaderText = GlobalTransHelper.TransMsg(colDic.Value),
                    ReadOnly = is_readonly,
                    Name = colDic.Key,
                };
                if (!sortable) tadd.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(tadd);
            }
        }

        /// <summary>
        /// Uses black text when no colour is given.
        /// </summary>
        public static void AddUrlCol(this DataGridView dgv, string col_value, string col_text)
            => AddUrlCol(dgv, col_value, col_text, Color.Black);

        /// <summary>
        /// Gives a read-only bound text column the look of a link: an underlined copy of the grid's
        /// font in the given colour. The method attaches no click behaviour.
        /// </summary>
        public static void AddUrlCol(this DataGridView dgv, string col_value, string col_text, Color color)
        {
            var tadd = new DataGridViewTextBoxColumn
            {
                DataPropertyName = col_value,
                HeaderText = GlobalTransHelper.TransMsg(col_text),
                ReadOnly = true,
                Name = col_value,
                DefaultCellStyle = new DataGridViewCellStyle()//设置单元格的默认样式 
                {
                    Font = new Font(dgv.Font, FontStyle.Underline),
                    ForeColor = color
                }
            };
            dgv.Columns.Add(tadd);
        }

        /// <summary>
        /// Bound combo column backed by a DataTable. Cells store the value member and show the
        /// matching display member.
        /// </summary>
        public static void AddCombCol(this DataGridView dgv, string col_value, string col_text, string value, string display, DataTable source, bool is_readonly = true)
        {
            var cbox = new DataGridViewComboBoxColumn();
            cbox.Name = col_value;
            cbox.DataPropertyName = col_value;
            cbox.HeaderText = GlobalTransHelper.TransMsg(col_text);
            cbox.DataSource = source;
            cbox.ValueMember = value;
            cbox.DisplayMember = display;
            // DisplayStyle.Nothing hides the drop-down button, so read-only cells look like plain
            // text that shows the looked-up display value.
            cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cbox.ReadOnly = is_readonly;
            dgv.Columns.Add(cbox);
        }

        /// <summary>
        /// Without ValueMember and DisplayMember, the list items themselves serve as both the
        /// stored value and the displayed text.
        /// </summary>
        public static void AddListCombCol<T>(this DataGridView dgv, string col_value, string col_text, List<T> source, bool is_readonly = true)
        {
            var cbox = new DataGridViewComboBoxColumn();
            cbox.Name = col_value;
            cbox.DataPropertyName = col_value;
            cbox.HeaderText = GlobalTransHelper.TransMsg(col_text);
            cbox.DataSource = source;
            cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cbox.ReadOnly = is_readonly;
            dgv.Columns.Add(cbox);
        }

        /// <summary>
        /// Same as the previous overload, except that value and display name the properties of T
        /// used to store and to show each item.
        /// </summary>
        public static void AddListCombCol<T>(this DataGridView dgv, string col_value, string col_text, string value, string display, List<T> source, bool is_readonly = true)
        {
            var cbox = new DataGridViewComboBoxColumn();
            cbox.Name = col_value;
            cbox.DataPropertyName = col_value;
            cbox.DataPropertyName = col_value;
            cbox.HeaderText = GlobalTransHelper.TransMsg(col_text);
            cbox.DataSource = source;
            cbox.ValueMember = value;
            cbox.DisplayMember = display;
            cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cbox.ReadOnly = is_readonly;
            dgv.Columns.Add(cbox);
        }

        /// <summary>
        /// Builds a combo column from the cached dictionary group groupId. Each SYS_DIC entry
        /// stores its Value property in the cell and shows its Name.
        /// </summary>
        public static void AddDicCombCol(this DataGridView dgv, string col_value, string col_text, string groupId, bool is_readonly = true)
        {
            var source = CacheHelper.GetDic(groupId);
            dgv.AddListCombCol<SYS_DIC>(col_value, col_text, "Value", "Name", source, is_readonly);
        }

        /// <summary>
        /// 增加一个多选列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="col_value"></param>
        /// <param name="col_text"></param>
        /// <param name="is_readonly"></param>
        public static void AddCheckCol(this DataGridView dgv, string col_value, string col_text, bool is_readonly = true)
        {
            // Bound checkbox column. Unlike the other helpers it sets no Name, so code reaches it
            // by index or through its bound field.
            var tadd = new DataGridViewCheckBoxColumn
            {
                DataPropertyName = col_value,
                HeaderText = GlobalTransHelper.TransMsg(col_text),
                ReadOnly = is_readonly,
            };
            dgv.Columns.Add(tadd);
        }

        /// <summary>
        /// 增加一个完了列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="col_value"></param>
        /// <param name="col_text"></param>
        /// <param name="t_value"></param>
        /// <param name="f_value"></param>
        /// <param name="is_readonly"></param>
        public static void AddBitCol(this DataGridView dgv, string col_value, string col_text, string t_value, string f_value, bool is_readonly = true)
        {
            // Builds a two-row lookup table keyed by bool, so a bool field is shown as text. For
            // example, with t_value "Yes" and f_value "No", a true cell shows "Yes" and a false
            // cell shows "No".
            var source = new DataTable();
            source.Columns.Add("key", typeof(bool));
            source.Columns.Add("value", typeof(string));
            DataRow dr0 = source.NewRow();
            dr0[0] = false;
            dr0[1] = f_value;
            source.Rows.Add(dr0);
            DataRow dr1 = source.NewRow();
            dr1[0] = true;
            dr1[1] = t_value; ;
            source.Rows.Add(dr1);

            var cbox = new DataGridViewComboBoxColumn();
            cbox.Name = col_value;
            cbox.DataPropertyName = col_value;
            cbox.HeaderText = GlobalTransHelper.TransMsg(col_text);
            cbox.ValueMember = "key";
            cbox.DisplayMember = "value";
            // The DataSource is set after ValueMember and DisplayMember, so the source is applied
            // with both member names already in place.
            cbox.DataSource = source;
            cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cbox.ReadOnly = is_readonly;
            dgv.Columns.Add(cbox);
        }

        /// <summary>
        /// 查看Datatable
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static DataTable ViewTable(this DataGridView dgv, IEnumerable<string> ignoreCols = null)
        {
            // Copies what the grid shows into a new DataTable whose columns are named by header
            // text, not by column name.
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // A name in ignoreCols matches either the header text or the column name.
                if (ignoreCols != null && ignoreCols.Any(t => t == column.HeaderText || t == column.Name))
                {
                    continue;
                }
                // Hidden columns and columns with an empty header are skipped. This leaves out the
                // unlabeled check column from AddSelectCol and the columns GenerateColumnsByModel
                // hides.
                if (column.Visible && !string.IsNullOrEmpty(column.HeaderText))
                {
                    // The column keeps the grid column's value type, and falls back to string when
                    // the grid has none.
                    dt.Columns.Add(column.HeaderText, column.ValueType ?? typeof(string));
                }
            }

            // 添加行
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The new-row placeholder is skipped, so only real rows are exported.
                if (!row.IsNewRow)
                {
                    DataRow dataRow = dt.NewRow();
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        // A grid column is copied only when its header text became a table column.
                        // The value is read by column name and stored under the header text.
                        if (dt.Columns.Contains(column.HeaderText))
                        {
                            dataRow[column.HeaderText] = row.Cells[column.Name].Value;
                        }
                    }
                    dt.Rows.Add(dataRow);
                }
            }
            return dt;
        }

        public static (bool? excel, string msg) ExcelExport(this DataGridView dgv, string fileName = "导出数据.xlsx")
        {
            // Exports the visible grid through ViewTable. The result is true with an empty message
            // on success, false with the exception message on failure, and null when the user
            // cancels the dialog.
            DataTable dt = dgv.ViewTable();
            using var sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件|*.xlsx";
            sfd.Title = "选择保存位置";
            sfd.FileName = fileName;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    GenericHelp.ExportToExcel(dt, sfd.FileName);
                    return (true, "");
                }
                catch (Exception ex)
                {
                    // The full exception is written to the log, while only its message goes back
                    // to the caller for display.
                    Log.WriteTextLog(ex.ToString());
                    return (false, ex.Message);
                }
            }
            return (null, "");
        }

        /// <summary>
        /// 获取参数列表
        /// </summary>
        /// <param name="ctrs"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetDicFromControls(this IEnumerable<Control> ctrs)
        {
            Dictionary<string, object> dyValues = new Dictionary<string, object>();
            foreach (var c in ctrs)
            {
                // A control named "txt_Code" yields the key "Code". Names with no underscore, or
                // with an underscore as the first character, are skipped because pos is -1 or 0.
                var pos = c.Name.IndexOf('_');
                if (pos <= 0) continue;
                string key = c.Name.Substring(pos + 1);
                // When two controls give the same key, the later control in the sequence sets the
                // final value.
                if (!dyValues.ContainsKey(key)) dyValues.Add(key, "");
                // Unsupported control types store null here, since GetControlValue returns null
                // for them.
                dyValues[key] = GetControlValue(c);
            }
            return dyValues;
        }

        /// <summary>
        /// Reads only the direct child controls of ctr, not controls nested inside containers.
        /// </summary>
        public static T GetItemFromControls<T>(this Control ctr) where T : new()
        {
            return GetItemFromControls<T>(ctr.Controls.Cast<Control>());
        }

        public static T GetItemFromControls<T>(this IEnumerable<Control> ctrs) where T : new()
        {
            T entity = new T();
            // Creates a new T and fills the public instance properties whose names match the
            // control names after the underscore.
            var propertys = typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var ctr in ctrs)
            {
                var pos = ctr.Name.IndexOf('_');
                if (pos <= 0) continue;
                string name = ctr.Name.Substring(pos + 1);
                // Names are compared case-insensitively through ToUpper, so "txt_username" fills a
                // property named UserName.
                var property = propertys.FirstOrDefault(t => t.Name.ToUpper() == name.ToUpper());
                if (property == null)
                {
                    continue;
                }
                var value = GetControlValue(ctr);
                // Unsupported control types give null, and the property then keeps its default
                // value.
                if (value == null)
                {
                    continue;
                }
                try
                {
                    // A value that fails to convert, such as "abc" for an int property, is written
                    // to the console and skipped, so one bad field does not stop the others from
                    // being filled.
                    var entityValue = ConvertValue(value, property.PropertyType);
                    property.SetValue(entity, entityValue);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ctr.Name + ": " + ex.Message);
                }
            }
            return entity;
        }

        private static object GetControlValue(Control ctr)
        {
            // Type patterns are tested from top to bottom, and a control takes the first case it
            // matches. The ComboBoxList case comes before the general ComboBox case, so it returns
            // Text.
            switch (ctr)
            {
                case TextBox textBox:
                    return textBox.Text;
                case CheckBox checkBox:
                    return checkBox.Checked;
                case MultiCombox multiCombox:
                    return multiCombox.GetSelectedValues();
                case UnityControl.ComboBoxList comboBoxList:
                    return comboBoxList.Text;
                case ComboBox comboBox:
                    // A bound combo returns its SelectedValue. An unbound or free-text combo has
                    // no selected value and returns its Text instead.
                    return comboBox.SelectedValue ?? comboBox.Text;
                case NumericUpDown num:
                    return num.Value;
                case DateTimePicker date:
                    return date.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes a value into a control by type. Every exception is swallowed, so a value the
        /// control rejects leaves it as it was.
        /// </summary>
        private static void SetControlValue(Control ctr, object value)
        {
            try
            {
                switch (ctr)
                {
                    case TextBox textBox:
                        // A null value clears the text. DBNull gives an empty string, because its
                        // ToString is empty.
                        textBox.Text = value?.ToString();
                        break;
                    case CheckBox checkBox:
                        // A non-bool value checks the box unless it is null, DBNull or zero.
                        checkBox.Checked = value is bool isChecked ? isChecked : (value != null && value != DBNull.Value && value.ToString() != "0");
                        break;
                    case MultiCombox multiCombox:
                        // The value is read as a semicolon-separated list, for example "A;B"
                        // selects A and B.
                        multiCombox.SetSelectValues(value?.ToString().Split(';').ToList());
                        break;
                    case UnityControl.ComboBoxList comboBoxList:
                        comboBoxList.Text = value?.ToString();
                        break;
                    case ComboBox comboBox:
                        comboBox.SelectedValue = value;
                        break;
                    case NumericUpDown num:
                        // Text that does not parse gives 0. If the number is outside the control's
                        // Minimum and Maximum, the setter throws and the catch leaves the control
                        // unchanged.
                        decimal.TryParse(value?.ToString(), out decimal dnum);
                        num.Value = dnum;
                        break;
                    case DateTimePicker date:
                        // A failed parse gives DateTime.MinValue, which is below the picker's
                        // MinDate. The setter then throws, and the control keeps its previous
                        // date.
                        DateTime.TryParse(value?.ToString(), out DateTime dt);
                        date.Value = dt;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts a raw control value to a property type, unwrapping Nullable&lt;T&gt; first. For
        /// example, "12" for an int? property becomes the int 12 through Int32Converter.
        /// </summary>
        private static object ConvertValue(object value, Type targetType)
        {
            if (value == null)
                return null;

            Type underlyingType = Nullable.GetUnderlyingType(targetType) ?? targetType;

            // An enum is parsed from the value's text, either by member name or by its numeric
            // text.
            if (underlyingType.IsEnum)
                return Enum.Parse(underlyingType, value.ToString());

            // 获取类型转换器方法
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(underlyingType);
            // A TypeConverter is tried first when it accepts the source type. Otherwise
            // Convert.ChangeType is used, which, for example, turns a NumericUpDown decimal into
            // an int property's value.
            if (converter.CanConvertFrom(value.GetType()))
                return converter.ConvertFrom(value);

            // 如果都不行，使用 Convert.ChangeType
            return Convert.ChangeType(value, underlyingType);
        }


        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="ctrs"></param>
        public static void SetDicValueToControls(this Dictionary<string, object> dic, IEnumerable<Control> ctrs)
        {
            // Fills controls from a dictionary using the same name-after-underscore keys as
            // GetDicFromControls. Keys are looked up with the dictionary's own comparer, and
            // controls without a matching key are left untouched.
            foreach (var ctr in ctrs)
            {
                var pos = ctr.Name.IndexOf('_');
                if (pos <= 0) continue;
                string key = ctr.Name.Substring(pos + 1);
                if (!dic.ContainsKey(key)) continue;
                SetControlValue(ctr, dic[key]);
            }
        }

        /// <summary>
        /// As with GetItemFromControls, only direct children of ctr are visited.
        /// </summary>
        public static void SetValueToControls<T>(this T item, Control ctr)
        {
            SetValueToControls(item, ctr.Controls.Cast<Control>());
        }

        public static void SetValueToControls<T>(this T item, IEnumerable<Control> ctrs)
        {
            // The properties come from the static type T, not from the runtime type of item.
            var propertys = typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var ctr in ctrs)
            {
                var pos = ctr.Name.IndexOf('_');
                if (pos <= 0) continue;
                string name = ctr.Name.Substring(pos + 1);
                // Matching is case-insensitive, in the same way GetItemFromControls matches names.
                var property = propertys.FirstOrDefault(t => t.Name.ToUpper() == name.ToUpper());
                if (property == null)
                {
                    continue;
                }
                var value = property.GetValue(item);
                SetControlValue(ctr, value);
            }
        }

        public static void SetDataRowValueToControls(this DataRow dr, Control ctr)
        {
            SetDataRowValueToControls(dr, ctr.Controls.Cast<Control>());
        }

        /// <summary>
        /// Fills controls from a row's columns by the name after the underscore. DBNull cells reach
        /// SetControlValue, which leaves a CheckBox cleared and a TextBox empty.
        /// </summary>
        public static void SetDataRowValueToControls(this DataRow dr, IEnumerable<Control> ctrs)
        {
            foreach (var ctr in ctrs)
            {
                var pos = ctr.Name.IndexOf('_');
                if (pos <= 0) continue;
                string key = ctr.Name.Substring(pos + 1);
                if (!dr.Table.Columns.Contains(key)) continue;
                SetControlValue(ctr, dr[key]);
            }
        }

        public static DataTable DataTableFormat(this DataTable dt, Dictionary<string, string> fdata)
        {
            // Builds a copy of dt that keeps only the columns listed in fdata and renames each
            // one: a key is a source column and its value is the new column name. Every new column
            // is a string column.
            DataTable dataTable = new DataTable();

            //获取data里面的value值
            Dictionary<string, string>.ValueCollection dateValues = fdata.Values;
            //创建列，dt列的name和data的value相同
            foreach (var kv in fdata)
            {
                dataTable.Columns.Add(kv.Value, Type.GetType("System.String"));
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                foreach (var val in fdata)
                {
                    // Each cell is stored as its text, so DBNull becomes an empty string. A key
                    // that is not a column of dt throws.
                    dr[val.Value] = dt.Rows[i][val.Key].ToString();
                }

                dataTable.Rows.Add(dr);
            }
            return dataTable;
        }

        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            // The table is named after T. A null sequence gives an empty table with no columns.
            var tb = new DataTable(typeof(T).Name);
            if (items == null) return tb;

            PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var prop in props)
            {
                // Nullable property types are unwrapped, because a DataColumn cannot have a
                // Nullable<T> type. An int? property becomes an int column, and a null value is
                // stored as DBNull.
                Type t = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, t);
            }

            foreach (var item in items)
            {
                var values = new object[props.Length];
                for (var i = 0; i < props.Length; i++)
                {
                    values[i] = props[i].GetValue(item, null);
                }
                tb.Rows.Add(values);
            }
            return tb;
        }

        /// <summary>
        /// Builds a one-row table for the item and returns its row, so the row's Table supplies the
        /// column names and types.
        /// </summary>
        public static DataRow ToDataRow<T>(this T item)
        {
            var tb = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var prop in props)
            {
                Type t = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, t);
            }
            var values = new object[props.Length];
            for (var i = 0; i < props.Length; i++)
            {
                values[i] = props[i].GetValue(item, null);
            }
            tb.Rows.Add(values);
            return tb.Rows[0];
        }
        /// <summary>
        /// True for every reference type and for Nullable&lt;T&gt;. False for plain value types
        /// such as int.
        /// </summary>
        public static bool IsNullable(Type t) =>
                !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        /// <summary>
        /// Returns the type a DataColumn can hold: int? becomes int, while string and int stay as
        /// they are. A null type is returned as null.
        /// </summary>
        public static Type GetCoreType(Type t)
        {
            if (t != null && IsNullable(t))
            {
                if (!t.IsValueType)
                {
                    return t;
                }
                else
                {
                    return Nullable.GetUnderlyingType(t);
                }
            }
            else
            {
                return t;
            }
        }

        /// <summary>
        /// Adds the key column when it is missing. This change is made on dt itself, even when the
        /// method then returns dt unchanged because the group column is empty or missing.
        /// </summary>
        public static DataTable FormatExpendData(this DataTable dt, string groupColName, IEnumerable<string> SumColNames, string keyColName = "parentid")
        {
            if (!dt.Columns.Contains(keyColName)) dt.Columns.Add(keyColName, typeof(string));
            if (string.IsNullOrEmpty(groupColName) || !dt.Columns.Contains(groupColName)) return dt;
            // Rows are grouped by the value in groupColName, and groups come out in the order of
            // their first row.
            var group = dt.AsEnumerable().GroupBy(dr => dr[groupColName]);
            DataTable dt_result = dt.Clone();
            foreach (var item in group)
            {
                DataRow dr = dt_result.NewRow();
                // The header row starts as a copy of the group's first row, and the listed sum
                // columns are then overwritten with group totals.
                dr.ItemArray = item.First().ItemArray;
                foreach (var SumColName in SumColNames)
                {
                    // Text that does not parse counts as 0, and DBNull counts as 0 as well. For
                    // example, amounts "3", "4.5" and an empty cell give a header total of 7.5.
                    dr[SumColName] = item.Sum(t =>
                    {
                        decimal.TryParse(t[SumColName]?.ToString(), out decimal i);
                        return i;
                    });
                }
                // A key of "1" marks an expanded header row. ShowAsExpendDGV treats "0" as folded
                // and any other key as a detail row.
                dr[keyColName] = "1";

                dt_result.Rows.Add(dr);
                // The group's detail rows follow their header and keep their own key value. That
                // value is empty when the key column was added above.
                foreach (var row in item)
                {
                    DataRow dr_d = dt_result.NewRow();
                    dr_d.ItemArray = row.ItemArray;
                    dt_result.Rows.Add(dr_d);
                }
            }
            dt_result.PrimaryKey = null;
            return dt_result;
        }

        public static DataTable GetDataFromFormatTable(this DataTable formatDt, string keyColName = "parentid")
        {
            // Undoes FormatExpendData by keeping only rows with an empty key, which drops every
            // header row. A table without the key column is returned as it is.
            if (!formatDt.Columns.Contains(keyColName)) return formatDt;
            DataTable dt_result = formatDt.Clone();
            foreach (DataRow dr in formatDt.Rows)
            {
                if (string.IsNullOrEmpty(dr[keyColName].ToString()))
                {
                    DataRow dr_n = dt_result.NewRow();
                    dr_n.ItemArray = dr.ItemArray;
                    dt_result.Rows.Add(dr_n);
                }
            }

            return dt_result;
        }

        public static void ShowAsExpendDGV(this DataGridView dgv, string keyColName = "parentid")
        {
            // Needs a grid bound to a DataTable laid out by FormatExpendData, with the icon column
            // at index 0 and the hidden key column added by AddExpendCol.
            dgv.AddExpendCol(keyColName);
            // The three icons are made once per grid and shared by every formatting pass.
            Bitmap fold = new Bitmap(Resources.fold, 30, 30), unfold = new Bitmap(Resources.unfold, 30, 30), blank = new Bitmap(30, 30);
            dgv.CellFormatting += new DataGridViewCellFormattingEventHandler((o, e) => {
                // The icon is picked from the row's key: fold for "0", unfold for "1", and a blank
                // image for detail rows. Header rows also get a light blue background and detail
                // rows a white one.
                if (dgv.Columns[e.ColumnIndex].Name == "icon")
                {
                    // The bound DataTable is indexed by the grid row index. This only works while
                    // grid rows follow the table's row order, which is why AddExpendCol turns off
                    // sorting.
                    var table = dgv.DataSource as DataTable;
                    var dataRow = table.Rows[e.RowIndex];
                    if (dataRow[keyColName].ToString() == "0")
                    {
                        e.Value = fold;
                        // Setting the row style inside CellFormatting is part of how header rows
                        // get their background.
                        dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(216, 229, 250);
                    }
                    else if (dataRow[keyColName].ToString() == "1")
                    {
                        e.Value = unfold;
                        dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(216, 229, 250);
                    }
                    else
                    {
                        e.Value = blank;
                        dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    }
                    // FormattingApplied tells the grid the image is final, so it does not format
                    // the value further.
                    e.FormattingApplied = true;
                }
            });
            dgv.CellMouseDown += new DataGridViewCellMouseEventHandler((o, e) => {
                if (e.Button == MouseButtons.Left)
                {
                    try
                    {
                        dgv.EndEdit();
                        // A click on a row's icon cell toggles that group. ExpendChange ignores
                        // clicks on detail rows.
                        if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                        {
                            dgv.ExpendChange(e.RowIndex, keyColName);
                        }
                        else if (e.ColumnIndex == 0 && e.RowIndex == -1)
                        {
                            // A click on the icon header counts hidden rows whose key is not "0".
                            // If any are found, everything is expanded (-2); otherwise everything
                            // is collapsed (-1).
                            var count = dgv.Rows.Cast<DataGridViewRow>().Count(x => x.Cells[keyColName].Value.ToString() != "0" && !x.Visible);
                            if (count > 0)
                            {
                                dgv.ExpendChange(-2, keyColName);
                            }
                            else
                            {
                                dgv.ExpendChange(-1, keyColName);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            });
        }

        /// <summary>
        /// 显示展开折叠形式
        /// </summary>
        /// <param name="dgv"></param>
        public static void AddExpendCol(this DataGridView dgv, string keyColName = "parentid")
        {
            // The icon column is unbound, holds image cells and is inserted first, so clicks and
            // formatting can find it at index 0.
            DataGridViewColumn dgv_tree_column_0 = new DataGridViewColumn
            {
                Name = "icon",
                CellTemplate = new DataGridViewImageCell(),
                HeaderText = "",
                DataPropertyName = "",
            };
            dgv_tree_column_0.HeaderCell.Style.ForeColor = Color.Blue;
            dgv.Columns.Insert(0, dgv_tree_column_0);

            // The key column is hidden and bound to keyColName, so its cell values follow the
            // DataTable's header and detail markers.
            DataGridViewColumn dgv_tree_column_1 = new DataGridViewColumn()
            {
                Name = keyColName,
                CellTemplate = new DataGridViewTextBoxCell(),
                Visible = false,
                DataPropertyName = keyColName,
            };
            dgv.Columns.Add(dgv_tree_column_1);
            dgv_tree_column_0.HeaderText = "展开或折叠";
            // Sorting is turned off on every column so the grid keeps the header-then-details
            // order that ExpendChange scans forwards.
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 展开或者折叠行显示
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="rowIdx"></param>
        public static void ExpendChange(this DataGridView dgv, int rowIdx = -1, string keyColName = "parentid")
        {
            // Moves the current cell to the first row before any row is hidden. In a bound grid,
            // WinForms does not allow hiding the row that holds the current position.
            if (dgv.Rows.Count > 0) dgv.CurrentCell = dgv.Rows[0].Cells[0];
            try
            {
                if (!dgv.Columns.Contains("icon")) return;
                if (!dgv.Columns.Contains(keyColName)) return;

                // Automatic column sizing is turned off while many rows change and is set back to
                // AllCells before each normal return.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // rowIdx -1 collapses every group: expanded headers become "0", folded headers
                // stay as they are, and every detail row is hidden.
                if (rowIdx == -1)//全部折叠
                {
                    foreach (DataGridViewRow item in dgv.Rows)
                    {
                        if (item.Cells[keyColName].Value.ToString() == "0")
                        {
                            continue;
                        }
                        else if (item.Cells[keyColName].Value.ToString() == "1")
                        {
                            item.Cells[keyColName].Value = "0";
                        }
                        else
                        {
                            item.Visible = false;
                        }
                    }
                }
                else if (rowIdx == -2)//全部展开
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        var row0 = dgv.Rows[i];
                        if (row0.Cells[keyColName].Value.ToString() == "0")
                        {
                            row0.Cells[keyColName].Value = "1";
                        }
                        else if (row0.Cells[keyColName].Value.ToString() == "1")
                        {
                            continue;
                        }
                        else
                        {
                            row0.Visible = true;
                        }
                    }
                }
                else
                {
                    // An index past the last row does nothing.
                    if (rowIdx >= dgv.Rows.Count)
                    {
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                        return;
                    }
                    DataGridViewRow dgv_row_0 = dgv.Rows[rowIdx];
                    // Toggles the clicked header between "0" and "1". A click on a detail row
                    // returns without changing anything.
                    if (dgv_row_0.Cells[keyColName].Value.ToString() == "0")
                    {
                        dgv_row_0.Cells[keyColName].Value = "1";
                    }
                    else if (dgv_row_0.Cells[keyColName].Value.ToString() == "1")
                    {
                        dgv_row_0.Cells[keyColName].Value = "0";
                    }
                    else
                    {
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                        return;
                    }
                    // Walks forward through the rows that have an empty key and stops at the next
                    // header. For example, with rows H(1), d, d, H(0), d, clicking row 0 sets H to
                    // "0" and hides rows 1 and 2 only.
                    for (int i = rowIdx + 1; i < dgv.Rows.Count; i++)
                    {
                        var temp = dgv.Rows[i].Cells[keyColName].Value.ToString();
                        if (string.IsNullOrEmpty(temp))
                        {
                            dgv.Rows[i].Visible = dgv_row_0.Cells[keyColName].Value.ToString() == "1";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception)
            {
                // Any failure during the change shows a message box instead of propagating the
                // exception.
                GenericHelp.msgbox("操作无效，请重新操作");
            }
        }

        /// <summary>
        /// 初始化配置DataGridView
        /// </summary>
        public static void DGVInit(this DataGridView dgv, Dictionary<string, string> initDic = null, bool hasSelectCol = false)
        {
            // Turning off column generation means only the columns added here and by later helpers
            // appear.
            dgv.AutoGenerateColumns = false;
            dgv.RowHeadersVisible = false;
            // The select column is added before the text columns, so it lands at index 0, where
            // AddSelectCol, GetSelectDataRows and GetSelectedRow expect it.
            if (hasSelectCol)
                AddSelectCol(dgv);
            if (initDic != null)
                dgv.AddTextColFromDic(initDic);
        }

        public static IEnumerable<string> GetSelectedStrIds(this DataGridView dgv, string keyCol = "ID")
        {
            // Returns one id per ticked row, read from keyCol of its DataRow. The rows are
            // collected immediately, but the projection runs only when the result is enumerated.
            return GetSelectDataRows(dgv).Select(t => t[keyCol]?.ToString());
        }

        public static IEnumerable<int> GetSelectedIntIds(this DataGridView dgv, string keyCol = "ID")
        {
            return GetSelectedStrIds(dgv, keyCol).Select(t => t.ToInt());
        }

        public static List<DataRow> GetSelectDataRows(this DataGridView dgv)
        {
            List<DataRow> drs = new List<DataRow>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // EditedFormattedValue includes a tick that is still being edited and not yet
                // committed. The cast requires column 0 to be a checkbox column.
                if ((bool)dgv.Rows[i].Cells[0].EditedFormattedValue)
                {
                    //获取选定行的数据源
                    DataRow dr = (dgv.Rows[i].DataBoundItem as DataRowView).Row;
                    drs.Add(dr);
                }
            }
            return drs;
        }

        public static List<T> GetSelectedRow<T>(this DataGridView dgv)
        {
            List<T> drs = new List<T>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Same selection rule as GetSelectDataRows, but for grids bound to a list: each
                // DataBoundItem is cast directly to T.
                if ((bool)dgv.Rows[i].Cells[0].EditedFormattedValue)
                {
                    //获取选定行的数据源
                    var dr = (T)dgv.Rows[i].DataBoundItem;
                    drs.Add(dr);
                }
            }
            return drs;
        }

        public static T? GetCurrentItem<T>(this DataGridView dgv) where T : class
        {
            // Returns the current row's bound item as T. It returns null when the grid is null,
            // has no current row, is unbound, or the item is another type, and any exception also
            // ends in null.
            if (dgv == null || dgv.CurrentRow == null) return null;
            try
            {
                var item = dgv.CurrentRow.DataBoundItem;
                if (item == null)
                {
                    return null;
                }
                if (item is T val)
                {
                    return val;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
