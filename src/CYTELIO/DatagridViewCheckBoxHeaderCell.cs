/*
 * Column header cell that draws a 14-pixel checkbox in the centre of the header and toggles it on
 * each click. Each toggle raises OnCheckBoxClicked with the new state, so a grid can check or
 * clear all rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 带全选框的列标题
    /// </summary>
    public class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Toggle state shared by Paint and OnMouseClick. It starts unchecked.
        /// </summary>
        private bool _checked;
        private Rectangle _box;

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The box is centred in the cell: a 100x24 cell at (0,0) gives x=43 and y=5.
            _box = new Rectangle(cellBounds.X + (cellBounds.Width - 14) / 2, cellBounds.Y + (cellBounds.Height - 14) / 2, 14, 14);
            ControlPaint.DrawCheckBox(graphics, _box, _checked ? ButtonState.Checked : ButtonState.Normal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The whole header toggles on a click, not only the area inside _box.
            _checked = !_checked;
            OnCheckBoxClicked?.Invoke(_checked);
            // Invalidating the cell makes Paint redraw the box in its new state.
            DataGridView.InvalidateCell(this);
            base.OnMouseClick(e);
        }
    }
}
