using System;
using System.Windows.Forms;
namespace CYTELIO
{
    public partial class ModuleBoxAuto_frm_antd : _public_Form
    {
        private void BTN_info_Click(object sender, EventArgs e)
        {
            // Tested before the toggle, so this runs on every opening: the log panel gets about
            // 200 pixels and the log is reloaded.
            if (splitter_bottom.Panel2Collapsed)
            {
                //log
                splitter_bottom.SplitterDistance = this.Height - 200;
                infoLogControlVerAntd1.InitLog(infoLog);
            }
            splitter_bottom.Panel2Collapsed = !splitter_bottom.Panel2Collapsed;
        }

        private void table_right_top_CellClick(object sender, AntdUI.TableClickEventArgs e)
        {
            if (e.Button== MouseButtons.Right)
            {
                // Make a right-click select the row too.
                this.table_right_top.SelectedIndex=e.RowIndex;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
