/*
 * Shapes a form or button to the pixels of a bitmap that differ from its corner colour. The
 * control is resized to the image, given the image as background and clipped to a region built by
 * scanning the image row by row. Other control types are only resized.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace CYTELIO
{
    public class BitmapRegion
    {
        public BitmapRegion()
        {
        }
        /// <summary>
        /// 创建异形控件
        /// </summary>
        /// <param name="control">需要裁剪的异形控件</param>
        /// <param name="bitmap">异形背景图片</param>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            if (control == null || bitmap == null) return;
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;

            if (control is Form)
            {
                Form form = (Form)control;
                // The form ends up 30 wider and 50 taller than the bitmap, but the region covers
                // only the bitmap's non-background pixels, so the extra area is clipped away.
                form.Width = form.Width + 30;
                form.Height = form.Height + 50;
                form.FormBorderStyle = FormBorderStyle.None;
                form.BackgroundImage = bitmap;
                GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
                form.Region = new System.Drawing.Region(graphicsPath);
            }
            else if (control is Button)
            {
                Button button = (Button)control;
                button.Text = "";
                button.Cursor = System.Windows.Forms.Cursors.Hand;
                button.BackgroundImage = bitmap;
                GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
                button.Region = new System.Drawing.Region(graphicsPath);
            }
        }

        /// <summary>
        /// Treats the colour of pixel (0,0) as background and adds a one-pixel-high rectangle for
        /// each run of other colours in each row; a row B B X X B gives a rectangle at x 2 with
        /// width 2.
        /// </summary>
        private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            Color colorTemp = bitmap.GetPixel(0, 0);

            int iLeft = 0;
            for (int i = 0; i < bitmap.Height; i++)
            {
                iLeft = 0;
                for (int j = 0; j < bitmap.Width; j++)
                {
                    if (bitmap.GetPixel(j, i) != colorTemp)
                    {
                        iLeft = j;
                        int k = j; k = iLeft;
                        for (k = iLeft; k < bitmap.Width; k++)
                        {
                            if (bitmap.GetPixel(k, i) == colorTemp)
                            {
                                break;
                            }
                        }
                        graphicsPath.AddRectangle(new Rectangle(iLeft, i, k - iLeft, 1));
                        // Resumes at the pixel that ended the run; the loop increment then steps
                        // past it, which skips nothing that matters because that pixel matches the
                        // background.
                        j = k;
                    }
                }
            }
            return graphicsPath;
        }
    }
}
