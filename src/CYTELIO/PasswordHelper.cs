/*
 * Checks the licence at startup using the state returned by M_XPar.Licence(). State 1 continues
 * silently. States 2 and 3 open the modal Tips_frm, and state 3 first shows the Tips message. Any
 * other state shows the Tips text and ends the process.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using CYTELIO;

namespace CYTELIO
{
    public class PasswordHelper
    {
        #region 授权校验

        public static void GetLicence()
        {

            var isEnable = new M_XPar().Licence();

            int activeState = Convert.ToInt32(isEnable["ActiveState"]);
            // A non-numeric or missing ActiveState makes Convert.ToInt32 or the dictionary lookup
            // throw before any branch runs.
            if (activeState == 2 || activeState == 3)
            {
                if (activeState == 3) MessageBoxBingLing.Show(isEnable["Tips"]);
                Tips_frm frm = new Tips_frm();
                frm.ShowDialog();
            }
            else if (activeState != 1)
            {
                MessageBoxBingLing.Show(isEnable["Tips"]);
                // Exits the whole process with code 0 after the message is closed, so no later
                // startup code runs.
                Environment.Exit(0);
            }

        }
        #endregion

    }
}
