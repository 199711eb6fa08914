/*
 * Translates UI text through CacheHelper.GetGlobalText, keyed by the two-letter code of the
 * current UI culture (zh-CN gives zh). TransMsg looks up one trimmed message. Trans loads every
 * entry for that language into a dictionary once, then walks a form's control tree, grid column
 * headers and tool-strip items recursively, replacing each text that has a match. Text with no
 * entry is left unchanged.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 界面多语言翻译：按当前界面语言的两字母代码（如 en、zh，即编辑界面保存的语言编码）查 GlobalLanguageText，没有译文时原文不变
    /// </summary>
    public static class GlobalTransHelper
    {
        /// <summary>
        /// Extension form for message strings; the original text comes back when no translation
        /// exists.
        /// </summary>
        public static string TransMsg(this string msg)
        {
            return TransMsg(msg, false);
        }

        /// <param name="nullIfNone">没有译文时返回 null</param>
        public static string TransMsg(string msg, bool nullIfNone)
        {
            if (string.IsNullOrWhiteSpace(msg))
            {
                return nullIfNone ? null : msg;
            }
            // Only the first row returned for the trimmed key is used; when nothing matches, the
            // original untrimmed msg is returned.
            string text = CacheHelper.GetGlobalText(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, msg.Trim()).FirstOrDefault()?.LangText;
            return text ?? (nullIfNone ? null : msg);
        }

        /// <summary>
        /// 翻译窗体、控件、菜单和表格列标题
        /// </summary>
        public static void Trans(Form form)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (var item in CacheHelper.GetGlobalText(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName))
            {
                // Keys are trimmed to agree with Lookup; if two rows trim to the same key, the
                // later one wins.
                texts[item.LangKey.Trim()] = item.LangText;
            }
            // An empty table for this language leaves the form untouched.
            if (texts.Count == 0)
            {
                return;
            }
            form.Text = Lookup(texts, form.Text);
            TransControls(texts, form.Controls);
        }

        private static string Lookup(Dictionary<string, string> texts, string text)
        {
            // Matching ignores surrounding spaces, so " Save " finds key "Save", but the
            // replacement is the stored text without that padding.
            return text != null && texts.TryGetValue(text.Trim(), out string value) ? value : text;
        }

        private static void TransControls(Dictionary<string, string> texts, Control.ControlCollection controls)
        {
            // Depth-first over every control; text boxes, combo boxes and browser controls keep
            // their Text, but their children are still visited.
            foreach (Control control in controls)
            {
                // 浏览器控件的 Text 不能赋值（会抛出 NotSupportedException）
                if (!(control is TextBox) && !(control is ComboBox) && !(control is WebBrowserBase))
                {
                    control.Text = Lookup(texts, control.Text);
                }
                if (control is DataGridView dgv)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.HeaderText = Lookup(texts, column.HeaderText);
                    }
                }
                // Tool-strip items are not in Controls, so menus and toolbars need their own walk.
                if (control is ToolStrip strip)
                {
                    TransItems(texts, strip.Items);
                }
                TransControls(texts, control.Controls);
            }
        }

        private static void TransItems(Dictionary<string, string> texts, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.Text = Lookup(texts, item.Text);
                if (item is ToolStripDropDownItem dropDown)
                {
                    // Recurses so submenus at any depth are translated.
                    TransItems(texts, dropDown.DropDownItems);
                }
            }
        }
    }
}
