namespace CYTELIO
{
    partial class product_Info_list_frm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.看板设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LB_info = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CB_IsRepeat = new System.Windows.Forms.CheckBox();
            this.CB_IsCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_Length = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_attr = new System.Windows.Forms.ComboBox();
            this.CB_process = new System.Windows.Forms.ComboBox();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改此项ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 修改此项ToolStripMenuItem
            // 
            this.修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
            this.修改此项ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.修改此项ToolStripMenuItem.Text = "修改此项";
            this.修改此项ToolStripMenuItem.Click += new System.EventHandler(this.修改此项ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 看板设置ToolStripMenuItem
            // 
            this.看板设置ToolStripMenuItem.Name = "看板设置ToolStripMenuItem";
            this.看板设置ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            this.看板设置ToolStripMenuItem.Text = "看板设置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LB_info);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 539);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1044, 48);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // LB_info
            // 
            this.LB_info.AutoSize = true;
            this.LB_info.Location = new System.Drawing.Point(25, 17);
            this.LB_info.Name = "LB_info";
            this.LB_info.Size = new System.Drawing.Size(23, 12);
            this.LB_info.TabIndex = 0;
            this.LB_info.Text = "...";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Location = new System.Drawing.Point(0, 89);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1044, 444);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "在列表中点击右键弹出操作菜单";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1038, 421);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Tag = "0";
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragOver);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CB_IsRepeat);
            this.groupBox1.Controls.Add(this.CB_IsCheck);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TB_Length);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_value);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb_attr);
            this.groupBox1.Controls.Add(this.CB_process);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1044, 89);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // CB_IsRepeat
            // 
            this.CB_IsRepeat.AutoSize = true;
            this.CB_IsRepeat.Location = new System.Drawing.Point(618, 28);
            this.CB_IsRepeat.Name = "CB_IsRepeat";
            this.CB_IsRepeat.Size = new System.Drawing.Size(96, 16);
            this.CB_IsRepeat.TabIndex = 25;
            this.CB_IsRepeat.Text = "条码重复防呆";
            this.CB_IsRepeat.UseVisualStyleBackColor = true;
            // 
            // CB_IsCheck
            // 
            this.CB_IsCheck.AutoSize = true;
            this.CB_IsCheck.Location = new System.Drawing.Point(618, 61);
            this.CB_IsCheck.Name = "CB_IsCheck";
            this.CB_IsCheck.Size = new System.Drawing.Size(72, 16);
            this.CB_IsCheck.TabIndex = 24;
            this.CB_IsCheck.Text = "过站校验";
            this.CB_IsCheck.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(329, 61);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "长    度：";
            // 
            // TB_Length
            // 
            this.TB_Length.Location = new System.Drawing.Point(413, 58);
            this.TB_Length.Margin = new System.Windows.Forms.Padding(2);
            this.TB_Length.Name = "TB_Length";
            this.TB_Length.Size = new System.Drawing.Size(164, 21);
            this.TB_Length.TabIndex = 22;
            this.TB_Length.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "采集数量：";
            // 
            // txt_value
            // 
            this.txt_value.Location = new System.Drawing.Point(123, 56);
            this.txt_value.Margin = new System.Windows.Forms.Padding(2);
            this.txt_value.Name = "txt_value";
            this.txt_value.Size = new System.Drawing.Size(164, 21);
            this.txt_value.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 29);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "数据选项：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "ESOP工序：";
            // 
            // cb_attr
            // 
            this.cb_attr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_attr.FormattingEnabled = true;
            this.cb_attr.Location = new System.Drawing.Point(413, 26);
            this.cb_attr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_attr.Name = "cb_attr";
            this.cb_attr.Size = new System.Drawing.Size(164, 20);
            this.cb_attr.TabIndex = 18;
            // 
            // CB_process
            // 
            this.CB_process.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_process.FormattingEnabled = true;
            this.CB_process.Location = new System.Drawing.Point(123, 26);
            this.CB_process.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.CB_process.Name = "CB_process";
            this.CB_process.Size = new System.Drawing.Size(164, 20);
            this.CB_process.TabIndex = 18;
            this.CB_process.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // BTN_submit
            // 
            this.BTN_submit.Location = new System.Drawing.Point(787, 36);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(75, 35);
            this.BTN_submit.TabIndex = 12;
            this.BTN_submit.Text = "提交";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // product_Info_list_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 587);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "product_Info_list_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品管理";
            this.Load += new System.EventHandler(this.product_Info_frm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label LB_info;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改此项ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem 看板设置ToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_value;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_attr;
        private System.Windows.Forms.ComboBox CB_process;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_Length;
        private System.Windows.Forms.CheckBox CB_IsCheck;
        private System.Windows.Forms.CheckBox CB_IsRepeat;
    }
}
