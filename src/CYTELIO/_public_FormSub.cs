/*
 * Base form for the application's windows: every instance shares one static database object,
 * starts with a no-op update_ui callback, and translates its own controls through
 * GlobalTransHelper when first shown.
 */
using CYTELIO.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO
{
    public class _public_FormSub : Form
    {
        /// <summary>
        /// Static, so every form derived from this class uses this same instance.
        /// </summary>
        public static readonly DB_MSSQL _db = new DB_MSSQL();

        public Update_UI update_ui;
        public RightKey RightKey { get; set; }
        public string trans(string msg)
        {
            return GlobalTransHelper.TransMsg(msg, false);
        }

        /// <summary>
        /// 窗体元数据(如对齐方式等)
        /// </summary>
        public Dictionary<string, string> FormTag = new Dictionary<string, string>();

        public _public_FormSub()
        {
            // The no-op default lets callers invoke update_ui without a null check until a form
            // assigns its own handler.
            update_ui = this.empty_function;
            // Shown fires after Load, so controls added during Load are translated too.
            Shown += BaseForm_Shown;
        }
        private void BaseForm_Shown(object sender, EventArgs e)
        {
            GlobalTransHelper.Trans(this);
        }


        public delegate void Update_UI(Dictionary<string, string> data);

        public void empty_function(Dictionary<string, string> data) { }
                                                                   
        protected override CreateParams CreateParams
        {
            get
            {
                // Runs whenever the window handle is created, so the cleared style bit applies to
                // each handle.
                var param = base.CreateParams;
                param.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return param;
            }
        }
        //重绘函数
        private void InitializeComponent()
        {
            this.SetStyle(
                ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);//设置对象的样式
            this.ShowIcon = false;
            this.Load += _root_Form_Load;
        }

        //窗体加载事件
        private void _root_Form_Load(object sender, EventArgs e)
        {
        }
    }
}
