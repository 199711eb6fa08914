// Stand-in for AntdUI: Table, shows the rows of its DataSource (a DataTable, headers from the column captions,
// or a list of objects) in a read-only grid; a mouse click on a row raises CellClick with the button and the
// 0-based row index; SelectedIndex selects that row (-1: none).
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public class TableClickEventArgs : System.EventArgs
    {
        public TableClickEventArgs(MouseButtons button, int rowIndex)
        {
            Button = button;
            RowIndex = rowIndex;
        }

        public MouseButtons Button { get; }
        public int RowIndex { get; }
    }

    public class Table : Control
    {
        public delegate void ClickEventHandler(object sender, TableClickEventArgs e);

        public event ClickEventHandler CellClick;

        /// <summary>
        /// This stub wraps a DataGridView; AntdUI Table draws its own grid and takes headers and
        /// cells from its Columns list, not from DataTable captions.
        /// </summary>
        private readonly DataGridView grid = new DataGridView();

        public Table()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.EnableHeadersVisualStyles = false;
            grid.BorderStyle = BorderStyle.None;
            grid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    CellClick?.Invoke(this, new TableClickEventArgs(e.Button, e.RowIndex));
                }
            };
            grid.DataBindingComplete += (s, e) =>
            {
                if (grid.DataSource is DataTable dt)
                {
                    foreach (DataGridViewColumn c in grid.Columns)
                    {
                        if (dt.Columns.Contains(c.DataPropertyName))
                        {
                            c.HeaderText = dt.Columns[c.DataPropertyName].Caption;
                        }
                    }
                }
                if (grid.IsHandleCreated)
                {
                    grid.BeginInvoke((System.Action)(() => SelectedIndex = -1));
                }
            };
            Controls.Add(grid);
        }

        public object DataSource
        {
            get { return grid.DataSource; }
            set { grid.DataSource = value; }
        }

        public Color BorderColor
        {
            get { return grid.GridColor; }
            set { grid.GridColor = value; }
        }

        public bool Bordered
        {
            get { return grid.CellBorderStyle != DataGridViewCellBorderStyle.None; }
            set { grid.CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None; }
        }

        public Color ColumnBack
        {
            get { return grid.ColumnHeadersDefaultCellStyle.BackColor; }
            set { grid.ColumnHeadersDefaultCellStyle.BackColor = value; }
        }

        /// <summary>
        /// Only stored here; AntdUI uses it to expand tree rows by default.
        /// </summary>
        public bool DefaultExpand { get; set; }

        public int SelectedIndex
        {
            get { return grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index : -1; }
            set
            {
                grid.CurrentCell = null;
                grid.ClearSelection();
                if (value >= 0 && value < grid.Rows.Count)
                {
                    grid.Rows[value].Selected = true;
                }
            }
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            grid.Font = Font;
            grid.DefaultCellStyle.Font = Font;
            grid.ColumnHeadersDefaultCellStyle.Font = Font;
            grid.RowTemplate.Height = Font.Height + 8;
            grid.ColumnHeadersHeight = Font.Height + 8;
        }

        protected override void OnBackColorChanged(System.EventArgs e)
        {
            base.OnBackColorChanged(e);
            grid.BackgroundColor = BackColor;
            grid.DefaultCellStyle.BackColor = BackColor;
        }
    }
}
