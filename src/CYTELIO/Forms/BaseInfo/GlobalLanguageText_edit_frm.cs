/*
 * Adds or edits one GlobalLanguageText row, which holds a language code, a key and its display
 * text. As in the other entry forms, a non-empty public ID set before showing the form puts it in
 * edit mode. Load then fills the boxes from the stored row. After any successful insert or update,
 * the "GlobalLanguageText" cache entry is cleared so later reads pick up the change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO.Forms.BaseInfo
{
    public partial class GlobalLanguageText_edit_frm : _public_Form
    {
        public String ID = String.Empty;
        private PublicModelTables m_GlobalLanguageText = new PublicModelTables("GlobalLanguageText");

        public GlobalLanguageText_edit_frm()
        {
            InitializeComponent();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Checks run in the order code, text, key, which differs from the on-screen order of
            // code, key, text. The first empty box stops the save.
            if (String.IsNullOrEmpty(TB_LangCode.Text))
            {
                GenericHelp.msgbox("语言编码不能为空");
                return;
            }
            if (String.IsNullOrEmpty(TB_LangText.Text))
            {
                GenericHelp.msgbox("显示值不能为空");
                return;
            }
            if (String.IsNullOrEmpty(TB_LangKey.Text))
            {
                GenericHelp.msgbox("Key值不能为空");
                return;
            }

            Dictionary<String, String> DIC_Insert_001 = new Dictionary<String, String>
            {
                { "LangCode", TB_LangCode.Text },
                { "LangText", TB_LangText.Text },
                { "LangKey", TB_LangKey.Text },
            };

            if (!String.IsNullOrEmpty(ID))
            {
                // The cache is cleared only after a successful write and before the message, so a
                // failed update leaves cached text untouched.
                if (m_GlobalLanguageText.update_db(DIC_Insert_001, " and ID=" + ID))
                {
                    CacheHelper.ClearCache("GlobalLanguageText");
                    GenericHelp.msgbox("修改成功");
                    this.Close();
                }
                else
                {

                }
            }
            else
            {
                if (m_GlobalLanguageText.insert_db(DIC_Insert_001) > 0)
                {
                    CacheHelper.ClearCache("GlobalLanguageText");
                    GenericHelp.msgbox("新增成功");
                    this.Close();
                }
                else
                {

                }
            }
        }

        private void GlobalLanguageText_edit_frm_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(ID))
            {
                Btn_Save.Text = "修改";
                var DIC_User = m_GlobalLanguageText.get_item(" and ID=" + ID, 0);
                // An empty map is taken to mean the row no longer exists.
                if (DIC_User.Count > 0)
                {
                    TB_LangCode.Text = DIC_User["LangCode"];
                    TB_LangText.Text = DIC_User["LangText"];
                    TB_LangKey.Text = DIC_User["LangKey"];
                }
                else
                {
                    GenericHelp.msgbox("数据已被删除");
                    this.Close();
                    // Returning skips the focus call on a form that is already closing.
                    return;
                }
            }
            // This runs in both modes. In add mode the language code box already holds its
            // designer default "en", so typing starts at the key.
            TB_LangKey.Focus();
        }
    }
}
