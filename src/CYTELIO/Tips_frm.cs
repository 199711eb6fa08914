/*
 * Activation dialog: the entered key is saved, the licence is reread, and the form closes itself
 * only when ActiveState is "1"; closing it any other way ends the process.
 */
using System;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 系统激活
    /// </summary>
    public partial class Tips_frm : Form
    {
        /// <summary>
        /// Set only after a passing licence check; FormClosed reads it to decide whether to exit.
        /// </summary>
        private bool actived = false;

        public Tips_frm()
        {
            InitializeComponent();
        }

        private void BTN_active_Click(object sender, EventArgs e)
        {
            string key = TB_key.Text.Trim();
            if (key == "")
            {
                GenericHelp.msgbox("请输入激活码");
                return;
            }
            M_XPar m_XPar = new M_XPar();
            if (!m_XPar.UpdateEmpowerActivation(key))
            {
                GenericHelp.msgbox("激活码保存失败");
                return;
            }
            var licence = m_XPar.Licence();
            // Any other ActiveState keeps the dialog open and shows the licence's Tips text.
            actived = licence["ActiveState"] == "1";
            if (actived)
            {
                Close();
            }
            else
            {
                MessageBoxBingLing.Show(licence["Tips"]);
            }
        }

        private void Tips_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 未激活时关闭即退出程序
            if (!actived)
            {
                Environment.Exit(0);
            }
        }
    }
}
