namespace CYTELIO
{
    partial class QCRule_Details_frm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CB_ISType = new System.Windows.Forms.ComboBox();
            this.Txt_Remark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Txt_ExecutiveStandard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Txt_ISName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Btn_Details = new System.Windows.Forms.Button();
            this.Txt_MaxValue = new System.Windows.Forms.TextBox();
            this.LB__MaxValue = new System.Windows.Forms.Label();
            this.Txt_MinValue = new System.Windows.Forms.TextBox();
            this.LB_MinValue = new System.Windows.Forms.Label();
            this.Txt_IndexReq = new System.Windows.Forms.TextBox();
            this.Lb_IndexReq = new System.Windows.Forms.Label();
            this.RB_Number = new System.Windows.Forms.RadioButton();
            this.RB_Text = new System.Windows.Forms.RadioButton();
            this.Txt_InsDevice = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Txt_ItemName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Btn_Insert = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CB_ISType);
            this.groupBox1.Controls.Add(this.Txt_Remark);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Txt_ExecutiveStandard);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Txt_ISName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1527, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // CB_ISType
            // 
            this.CB_ISType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ISType.FormattingEnabled = true;
            this.CB_ISType.Location = new System.Drawing.Point(307, 104);
            this.CB_ISType.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_ISType.Name = "CB_ISType";
            this.CB_ISType.Size = new System.Drawing.Size(312, 29);
            this.CB_ISType.TabIndex = 8;
            // 
            // Txt_Remark
            // 
            this.Txt_Remark.Location = new System.Drawing.Point(930, 79);
            this.Txt_Remark.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Remark.Multiline = true;
            this.Txt_Remark.Name = "Txt_Remark";
            this.Txt_Remark.Size = new System.Drawing.Size(321, 83);
            this.Txt_Remark.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(843, 103);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "备注：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(80, 112);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "质检类型：";
            // 
            // Txt_ExecutiveStandard
            // 
            this.Txt_ExecutiveStandard.Location = new System.Drawing.Point(930, 35);
            this.Txt_ExecutiveStandard.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_ExecutiveStandard.Name = "Txt_ExecutiveStandard";
            this.Txt_ExecutiveStandard.Size = new System.Drawing.Size(321, 31);
            this.Txt_ExecutiveStandard.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(693, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "执行标准名称：";
            // 
            // Txt_ISName
            // 
            this.Txt_ISName.Location = new System.Drawing.Point(307, 35);
            this.Txt_ISName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_ISName.Name = "Txt_ISName";
            this.Txt_ISName.Size = new System.Drawing.Size(312, 31);
            this.Txt_ISName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(149, 40);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "规则名称：";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.Btn_Details);
            this.groupBox2.Controls.Add(this.Txt_MaxValue);
            this.groupBox2.Controls.Add(this.LB__MaxValue);
            this.groupBox2.Controls.Add(this.Txt_MinValue);
            this.groupBox2.Controls.Add(this.LB_MinValue);
            this.groupBox2.Controls.Add(this.Txt_IndexReq);
            this.groupBox2.Controls.Add(this.Lb_IndexReq);
            this.groupBox2.Controls.Add(this.RB_Number);
            this.groupBox2.Controls.Add(this.RB_Text);
            this.groupBox2.Controls.Add(this.Txt_InsDevice);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.Txt_ItemName);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(6, 196);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox2.Size = new System.Drawing.Size(1527, 168);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "质检标准明细录入";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 116);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 21);
            this.label7.TabIndex = 13;
            this.label7.Text = "检测值类型：";
            // 
            // Btn_Details
            // 
            this.Btn_Details.Location = new System.Drawing.Point(1317, 32);
            this.Btn_Details.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Btn_Details.Name = "Btn_Details";
            this.Btn_Details.Size = new System.Drawing.Size(156, 66);
            this.Btn_Details.TabIndex = 12;
            this.Btn_Details.Text = "添加";
            this.Btn_Details.UseVisualStyleBackColor = true;
            this.Btn_Details.Click += new System.EventHandler(this.Btn_Details_Click);
            // 
            // Txt_MaxValue
            // 
            this.Txt_MaxValue.Location = new System.Drawing.Point(1208, 111);
            this.Txt_MaxValue.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_MaxValue.Name = "Txt_MaxValue";
            this.Txt_MaxValue.Size = new System.Drawing.Size(216, 31);
            this.Txt_MaxValue.TabIndex = 11;
            this.Txt_MaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_MinValue_KeyPress);
            // 
            // LB__MaxValue
            // 
            this.LB__MaxValue.AutoSize = true;
            this.LB__MaxValue.Location = new System.Drawing.Point(1031, 116);
            this.LB__MaxValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB__MaxValue.Name = "LB__MaxValue";
            this.LB__MaxValue.Size = new System.Drawing.Size(94, 21);
            this.LB__MaxValue.TabIndex = 10;
            this.LB__MaxValue.Text = "最大值：";
            // 
            // Txt_MinValue
            // 
            this.Txt_MinValue.Location = new System.Drawing.Point(718, 111);
            this.Txt_MinValue.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_MinValue.Name = "Txt_MinValue";
            this.Txt_MinValue.Size = new System.Drawing.Size(216, 31);
            this.Txt_MinValue.TabIndex = 9;
            this.Txt_MinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_MinValue_KeyPress);
            // 
            // LB_MinValue
            // 
            this.LB_MinValue.AutoSize = true;
            this.LB_MinValue.Location = new System.Drawing.Point(547, 116);
            this.LB_MinValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_MinValue.Name = "LB_MinValue";
            this.LB_MinValue.Size = new System.Drawing.Size(94, 21);
            this.LB_MinValue.TabIndex = 8;
            this.LB_MinValue.Text = "最小值：";
            // 
            // Txt_IndexReq
            // 
            this.Txt_IndexReq.Location = new System.Drawing.Point(957, 111);
            this.Txt_IndexReq.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_IndexReq.Name = "Txt_IndexReq";
            this.Txt_IndexReq.Size = new System.Drawing.Size(321, 31);
            this.Txt_IndexReq.TabIndex = 7;
            // 
            // Lb_IndexReq
            // 
            this.Lb_IndexReq.AutoSize = true;
            this.Lb_IndexReq.Location = new System.Drawing.Point(693, 116);
            this.Lb_IndexReq.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Lb_IndexReq.Name = "Lb_IndexReq";
            this.Lb_IndexReq.Size = new System.Drawing.Size(136, 21);
            this.Lb_IndexReq.TabIndex = 6;
            this.Lb_IndexReq.Text = "检测参考值：";
            // 
            // RB_Number
            // 
            this.RB_Number.AutoSize = true;
            this.RB_Number.Location = new System.Drawing.Point(316, 115);
            this.RB_Number.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.RB_Number.Name = "RB_Number";
            this.RB_Number.Size = new System.Drawing.Size(77, 25);
            this.RB_Number.TabIndex = 5;
            this.RB_Number.Text = "范围";
            this.RB_Number.UseVisualStyleBackColor = true;
            this.RB_Number.Click += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // RB_Text
            // 
            this.RB_Text.AutoSize = true;
            this.RB_Text.Checked = true;
            this.RB_Text.Location = new System.Drawing.Point(227, 115);
            this.RB_Text.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.RB_Text.Name = "RB_Text";
            this.RB_Text.Size = new System.Drawing.Size(77, 25);
            this.RB_Text.TabIndex = 4;
            this.RB_Text.TabStop = true;
            this.RB_Text.Text = "文本";
            this.RB_Text.UseVisualStyleBackColor = true;
            this.RB_Text.Click += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // Txt_InsDevice
            // 
            this.Txt_InsDevice.Location = new System.Drawing.Point(879, 52);
            this.Txt_InsDevice.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_InsDevice.Name = "Txt_InsDevice";
            this.Txt_InsDevice.Size = new System.Drawing.Size(321, 31);
            this.Txt_InsDevice.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(632, 55);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 21);
            this.label6.TabIndex = 2;
            this.label6.Text = "检测设备：";
            // 
            // Txt_ItemName
            // 
            this.Txt_ItemName.Location = new System.Drawing.Point(190, 46);
            this.Txt_ItemName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_ItemName.Name = "Txt_ItemName";
            this.Txt_ItemName.Size = new System.Drawing.Size(312, 31);
            this.Txt_ItemName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 49);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = "检测项目：";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Location = new System.Drawing.Point(6, 374);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox3.Size = new System.Drawing.Size(1527, 551);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "质检标准明细";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(0, 35);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 72;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1527, 506);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragOver);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 72);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(168, 34);
            this.修改ToolStripMenuItem.Text = "修改此项";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(168, 34);
            this.删除ToolStripMenuItem.Text = "删除此项";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // Btn_Insert
            // 
            this.Btn_Insert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_Insert.Location = new System.Drawing.Point(1304, 936);
            this.Btn_Insert.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Btn_Insert.Name = "Btn_Insert";
            this.Btn_Insert.Size = new System.Drawing.Size(229, 66);
            this.Btn_Insert.TabIndex = 3;
            this.Btn_Insert.Text = "确认";
            this.Btn_Insert.UseVisualStyleBackColor = true;
            this.Btn_Insert.Click += new System.EventHandler(this.Btn_Insert_Click);
            // 
            // QCRule_Details_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1540, 1018);
            this.Controls.Add(this.Btn_Insert);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "QCRule_Details_frm";
            this.Text = "质量标准";
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Txt_ISName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txt_ExecutiveStandard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Txt_Remark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RB_Number;
        private System.Windows.Forms.RadioButton RB_Text;
        private System.Windows.Forms.TextBox Txt_InsDevice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Txt_ItemName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label Lb_IndexReq;
        private System.Windows.Forms.TextBox Txt_IndexReq;
        private System.Windows.Forms.Label LB_MinValue;
        private System.Windows.Forms.TextBox Txt_MaxValue;
        private System.Windows.Forms.Label LB__MaxValue;
        private System.Windows.Forms.TextBox Txt_MinValue;
        private System.Windows.Forms.Button Btn_Details;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button Btn_Insert;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_ISType;
    }
}
