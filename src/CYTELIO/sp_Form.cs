/*
 * A form whose outline is cut from a bitmap and that can be dragged by its client area. A left
 * press records an offset, each move while the button is held places the window at the cursor plus
 * that offset, and the release ends the drag. Set bmp_img to an image path before calling load_ui.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    public class sp_Form : _public_Form
    {
        public string bmp_img;
        private Point mouseOffset;
        private bool isMouseDown = false;

        public sp_Form()
        {
            this.MouseDown += new MouseEventHandler(this.sp_Form_MouseDown);
            this.MouseMove += new MouseEventHandler(this.sp_Form_MouseMove);
            this.MouseUp += new MouseEventHandler(this.sp_Form_MouseUp);
        }

        public void load_ui()
        {
            try
            {
                // A missing or unreadable image is reported in a message box, and the form keeps
                // its normal shape.
                BitmapRegion.CreateControlRegion(this, new Bitmap(bmp_img));
            }
            catch (Exception ex)
            {
                MessageBox.Show("找不到窗体所需的图片， 复制整个MES目录到本地运行\n" + ex.Message);
            }
        }

        public void sp_Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Subtracting the click point plus the frame border and caption sizes keeps the
                // form's corner at a fixed distance from the cursor. For example, a click at
                // (40,10) with a 4-pixel border and a 23-pixel caption gives (-44,-37).
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        public void sp_Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        public void sp_Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // sp_Form
            // 
            this.ClientSize = new System.Drawing.Size(1005, 556);
            this.Name = "sp_Form";
            this.Load += new System.EventHandler(this.sp_Form_Load);
            this.ResumeLayout(false);
        }

        private void sp_Form_Load(object sender, EventArgs e)
        {

        }
    }
}
