namespace CYTELIO
{
    partial class Base_Code_frm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_Memo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_day = new System.Windows.Forms.CheckBox();
            this.cb_month = new System.Windows.Forms.CheckBox();
            this.cb_year = new System.Windows.Forms.CheckBox();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.txt_Length = new System.Windows.Forms.TextBox();
            this.txt_SeqCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.DataFormat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LB_info = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_Memo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cb_day);
            this.groupBox1.Controls.Add(this.cb_month);
            this.groupBox1.Controls.Add(this.cb_year);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.txt_Length);
            this.groupBox1.Controls.Add(this.txt_SeqCode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.DataFormat);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(2024, 172);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txt_Memo
            // 
            this.txt_Memo.Location = new System.Drawing.Point(190, 110);
            this.txt_Memo.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Size = new System.Drawing.Size(680, 31);
            this.txt_Memo.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 21);
            this.label3.TabIndex = 16;
            this.label3.Text = "备注：";
            // 
            // cb_day
            // 
            this.cb_day.AutoSize = true;
            this.cb_day.Location = new System.Drawing.Point(1376, 59);
            this.cb_day.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new System.Drawing.Size(57, 25);
            this.cb_day.TabIndex = 15;
            this.cb_day.Text = "日";
            this.cb_day.UseVisualStyleBackColor = true;
            this.cb_day.CheckedChanged += new System.EventHandler(this.cb_day_CheckedChanged);
            // 
            // cb_month
            // 
            this.cb_month.AutoSize = true;
            this.cb_month.Location = new System.Drawing.Point(1263, 59);
            this.cb_month.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_month.Name = "cb_month";
            this.cb_month.Size = new System.Drawing.Size(57, 25);
            this.cb_month.TabIndex = 14;
            this.cb_month.Text = "月";
            this.cb_month.UseVisualStyleBackColor = true;
            this.cb_month.CheckedChanged += new System.EventHandler(this.cb_month_CheckedChanged);
            // 
            // cb_year
            // 
            this.cb_year.AutoSize = true;
            this.cb_year.Location = new System.Drawing.Point(1155, 59);
            this.cb_year.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_year.Name = "cb_year";
            this.cb_year.Size = new System.Drawing.Size(57, 25);
            this.cb_year.TabIndex = 13;
            this.cb_year.Text = "年";
            this.cb_year.UseVisualStyleBackColor = true;
            this.cb_year.CheckedChanged += new System.EventHandler(this.cb_year_CheckedChanged);
            // 
            // BTN_submit
            // 
            this.BTN_submit.Location = new System.Drawing.Point(1727, 40);
            this.BTN_submit.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(138, 61);
            this.BTN_submit.TabIndex = 12;
            this.BTN_submit.Text = "提交";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(627, 53);
            this.txt_Length.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Size = new System.Drawing.Size(243, 31);
            this.txt_Length.TabIndex = 7;
            // 
            // txt_SeqCode
            // 
            this.txt_SeqCode.Location = new System.Drawing.Point(190, 53);
            this.txt_SeqCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txt_SeqCode.Name = "txt_SeqCode";
            this.txt_SeqCode.Size = new System.Drawing.Size(243, 31);
            this.txt_SeqCode.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(966, 58);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 21);
            this.label7.TabIndex = 2;
            this.label7.Text = "格式选项：";
            // 
            // DataFormat
            // 
            this.DataFormat.AutoSize = true;
            this.DataFormat.Location = new System.Drawing.Point(966, 116);
            this.DataFormat.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.DataFormat.Name = "DataFormat";
            this.DataFormat.Size = new System.Drawing.Size(115, 21);
            this.DataFormat.TabIndex = 6;
            this.DataFormat.Text = "结果模板：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(529, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "长度：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 58);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码规则：";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Location = new System.Drawing.Point(0, 182);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox3.Size = new System.Drawing.Size(2024, 770);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "在列表中点击右键弹出操作菜单";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(11, 24);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(2024, 735);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.Tag = "0";
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改此项ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 72);
            // 
            // 修改此项ToolStripMenuItem
            // 
            this.修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
            this.修改此项ToolStripMenuItem.Size = new System.Drawing.Size(168, 34);
            this.修改此项ToolStripMenuItem.Text = "修改此项";
            this.修改此项ToolStripMenuItem.Click += new System.EventHandler(this.修改此项ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(168, 34);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LB_info);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 959);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox2.Size = new System.Drawing.Size(2024, 110);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // LB_info
            // 
            this.LB_info.AutoSize = true;
            this.LB_info.Location = new System.Drawing.Point(46, 30);
            this.LB_info.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_info.Name = "LB_info";
            this.LB_info.Size = new System.Drawing.Size(43, 21);
            this.LB_info.TabIndex = 0;
            this.LB_info.Text = "...";
            // 
            // Base_Code_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2024, 1069);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "Base_Code_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "规则编码设定";
            this.Load += new System.EventHandler(this.product_Info_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.Label DataFormat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label LB_info;
        private System.Windows.Forms.TextBox txt_Length;
        private System.Windows.Forms.TextBox txt_SeqCode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改此项ToolStripMenuItem;
        private System.Windows.Forms.CheckBox cb_day;
        private System.Windows.Forms.CheckBox cb_month;
        private System.Windows.Forms.CheckBox cb_year;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txt_Memo;
        private System.Windows.Forms.Label label3;
    }
}
