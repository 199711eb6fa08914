/*
 * Starts the WinForms application: it sets up visual styles, creates DB_MSSQL, calls
 * PasswordHelper.GetLicence, then shows the login dialog and runs the main form only after a
 * successful login.
 */
using System;
using System.Windows.Forms;

namespace CYTELIO
{
    static class Program
    {
        /// <summary>
        /// 程序入口：读取配置，授权校验，登录，主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The instance is discarded, so only its constructor's side effects matter here.
            new DB_MSSQL();
            PasswordHelper.GetLicence();
            // Any result other than OK, including closing the dialog, ends Main without running a
            // message loop.
            if (new Login_frm().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Stored before Run so that other code can reach the main window through
            // GenericHelp.main_form.
            GenericHelp.main_form = new Main_form();
            Application.Run(GenericHelp.main_form);
        }
    }
}
