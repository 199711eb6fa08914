/*
 * A reusable list window with a header button, a data grid filling the middle and a footer label,
 * all exposed as public fields. Right-clicking a grid row selects that row alone, makes it current
 * and opens an edit/delete menu at the cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    public class _public_list_frm : CYTELIO._public_Form
    {
        public GroupBox GB_header;
        public GroupBox GB_footer;
        public GroupBox GB_main;
        public DataGridView dataGridView1;
        public Label LB_total;
        public ContextMenuStrip contextMenuStrip1;
        public ToolStripMenuItem 修改此项ToolStripMenuItem;
        public ToolStripMenuItem 删除此项ToolStripMenuItem;
        private Button button1;
        private IContainer components = null;
       

        #region 父窗体默认构造
        public _public_list_frm()
        {
            InitializeComponent();
        }
        #endregion
        
        #region 父窗体默认事件 
        private void list_frm_Load(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 单元格右键设置当前行与右键功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex is -1 for a column-header click, so selection stays as it is but the
                // menu still opens.
                if (e.RowIndex >= 0)
                {
                    //将光标选择为当前行                   
                    dataGridView1.ClearSelection();

                    dataGridView1.Rows[e.RowIndex].Selected = true;

                    // Selection alone does not move CurrentRow; making the first cell current
                    // does.
                    dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[0];

                }

                //弹出右键菜单
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }

        }

        public void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("父窗体事件");
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so it is disposed here too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GB_main is added first, so header and footer dock to their edges and the grid box fills
        /// the remaining 477 pixels (669 − 126 − 66).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.GB_header = new GroupBox();
            this.button1 = new Button();
            this.GB_footer = new GroupBox();
            this.LB_total = new Label();
            this.GB_main = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.修改此项ToolStripMenuItem = new ToolStripMenuItem();
            this.删除此项ToolStripMenuItem = new ToolStripMenuItem();
            this.GB_header.SuspendLayout();
            this.GB_footer.SuspendLayout();
            this.GB_main.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_header
            // 
            this.GB_header.Controls.Add(this.button1);
            this.GB_header.Dock = DockStyle.Top;
            this.GB_header.Location = new Point(0, 0);
            this.GB_header.Name = "GB_header";
            this.GB_header.Size = new Size(1310, 126);
            this.GB_header.TabIndex = 0;
            this.GB_header.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new Point(535, 72);
            this.button1.Name = "button1";
            this.button1.Size = new Size(112, 43);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // GB_footer
            // 
            this.GB_footer.Controls.Add(this.LB_total);
            this.GB_footer.Dock = DockStyle.Bottom;
            this.GB_footer.Location = new Point(0, 603);
            this.GB_footer.Name = "GB_footer";
            this.GB_footer.Size = new Size(1310, 66);
            this.GB_footer.TabIndex = 1;
            this.GB_footer.TabStop = false;
            // 
            // LB_total
            // 
            this.LB_total.AutoSize = true;
            this.LB_total.Location = new Point(12, 34);
            this.LB_total.Name = "LB_total";
            this.LB_total.Size = new Size(53, 12);
            this.LB_total.TabIndex = 0;
            this.LB_total.Text = "LB_total";
            // 
            // GB_main
            // 
            this.GB_main.Controls.Add(this.dataGridView1);
            this.GB_main.Dock = DockStyle.Fill;
            this.GB_main.Location = new Point(0, 126);
            this.GB_main.Name = "GB_main";
            this.GB_main.Size = new Size(1310, 477);
            this.GB_main.TabIndex = 2;
            this.GB_main.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(1304, 457);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.修改此项ToolStripMenuItem,
            this.删除此项ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(125, 48);
            // 
            // 修改此项ToolStripMenuItem
            // 
            this.修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
            this.修改此项ToolStripMenuItem.Size = new Size(124, 22);
            this.修改此项ToolStripMenuItem.Text = "修改此项";
            // 
            // 删除此项ToolStripMenuItem
            // 
            this.删除此项ToolStripMenuItem.Name = "删除此项ToolStripMenuItem";
            this.删除此项ToolStripMenuItem.Size = new Size(124, 22);
            this.删除此项ToolStripMenuItem.Text = "删除此项";
            // 
            // _public_list_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1310, 669);
            this.Controls.Add(this.GB_main);
            this.Controls.Add(this.GB_footer);
            this.Controls.Add(this.GB_header);
            this.Name = "_root_list_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.list_frm_Load);
            this.GB_header.ResumeLayout(false);
            this.GB_footer.ResumeLayout(false);
            this.GB_footer.PerformLayout();
            this.GB_main.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
