/*
 * Keeps an in-memory list of log entries, each a TextConfig stamped with the local time when it is
 * created, using black text for normal messages and red for errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    public class InfoLog
    {
        /// <summary>
        /// 日志集合
        /// </summary>
        public List<TextConfig> Logs { get; set; } = new List<TextConfig>();
        public void Log(string Text)
        {
            Logs.Add(new TextConfig(Text));
        }
        public void LogError(string Text)
        {
            Logs.Add(new TextConfig(Text, Color.Red));
        }
    }

    public class TextConfig
    {
        /// <summary>
        /// The timestamp is fixed once, when the entry is constructed, as year-month-day and
        /// 24-hour time to the second.
        /// </summary>
        public string time { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public string Text { get; set; } = "";

        public Color ForeColor { get; set; } = Color.Black;

        public bool Visible { get; set; } = true;

        public Font Font { get; set; } = new Font("宋体", 15);

        public TextConfig(string text, bool visible = true, Font font = null)
        {
            Text = text;
            ForeColor = Color.Black;
            Visible = visible;
            // A null font keeps the default font.
            if (font != null)
                Font = font;

        }
        /// <summary>
        /// Visible and Font keep their initializer defaults here.
        /// </summary>
        public TextConfig(string text, Color color)
        {
            Text = text;
            ForeColor = color;
        }
    }

}
