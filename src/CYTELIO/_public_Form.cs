/*
 * Base form that translates its controls when first shown and offers trans for message text. It
 * also carries a shared static DB_MSSQL. update_ui defaults to a no-op delegate, so it can be
 * invoked before any handler is assigned.
 */
using CYTELIO;
using CYTELIO.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYTELIO

{
	public  class _public_Form: Form
    {
		public delegate void Update_UI(Dictionary<string, string> data);
		public Update_UI update_ui;
        /// <summary>
        /// Created once when the class is initialized, which also sets the shared SQL Server
        /// connection string to database 1.
        /// </summary>
        public static readonly DB_MSSQL _db = new DB_MSSQL();
        public RightKey RightKey
        {
            set;
            get;
        }
        public Dictionary<string, string> FormTag = new Dictionary<string, string>();

        public _public_Form()
        {
 				update_ui = new Update_UI(empty_function);
            this.Shown += new System.EventHandler(this.BaseForm_Shown);
        }

        private void BaseForm_Shown(object sender, EventArgs e)
        {
            GlobalTransHelper.Trans(this);
        }
        public string trans(string msg)
        {
            return GlobalTransHelper.TransMsg(msg, false);
        }
		public void empty_function(Dictionary<string,string> data)
		{

		}
		private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _root_Form
            // 
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.Name = "_root_Form";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this._root_Form_Load);
            this.ResumeLayout(false);
        }

        private void _root_Form_Load(object sender, EventArgs e)
        {

        }
	}
}
