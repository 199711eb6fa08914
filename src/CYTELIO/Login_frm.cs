/*
 * Checks the entered account against SYS_ADMIN. The row is fetched with a parameterized query, and
 * its Password column is compared with GenericHelp.md5 of the typed password. On success every
 * column of the row is copied into GenericHelp.UserItem and into the id, account, name, department
 * and category fields, and DialogResult is set to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 登录
    /// </summary>
    public partial class Login_frm : Form
    {
        public Login_frm()
        {
            InitializeComponent();
        }

        private void BTN_login_Click(object sender, EventArgs e)
        {
            string account = TB_account.Text.Trim();
            // The account is trimmed, but the password is checked exactly as typed.
            if (account == "" || TB_password.Text == "")
            {
                GenericHelp.msgbox("请输入账号和密码");
                return;
            }
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select * from SYS_ADMIN where Account=@account", GenericHelp.constr))
            {
                da.SelectCommand.Parameters.AddWithValue("@account", account);
                da.Fill(dt);
            }
            // An unknown account and a wrong password give the same message, and the password box
            // is cleared for another try.
            if (dt.Rows.Count == 0 || dt.Rows[0]["Password"].ToString() != GenericHelp.md5(TB_password.Text))
            {
                GenericHelp.msgbox("账号或密码错误");
                TB_password.Text = "";
                return;
            }
            // Case-insensitive keys let lookups such as "id" find the column whatever its case in
            // the table.
            Dictionary<string, string> user = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn col in dt.Columns)
            {
                user[col.ColumnName] = dt.Rows[0][col].ToString();
            }
            GenericHelp.UserItem = user;
            GenericHelp.UserID = Convert.ToInt32(user["id"]);
            GenericHelp.UserCode = user["Account"];
            GenericHelp.UserName = user["Real_Name"];
            GenericHelp.UserDepId = user["DEP_ID"];
            // An empty CATE_ID becomes 0; any other value must parse as an integer.
            GenericHelp.UserCateId = user["CATE_ID"] == "" ? 0 : Convert.ToInt32(user["CATE_ID"]);
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
