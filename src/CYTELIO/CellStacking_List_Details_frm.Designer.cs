namespace CYTELIO
{
    partial class CellStacking_List_Details_frm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_SubmintCell = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TB_Length = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TB_Pressure = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TB_WorkmanshipName = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TB_BatchCode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TB_ModelName = new System.Windows.Forms.TextBox();
            this.TB_ProductName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.TB_CellCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CB_Production = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_ModuleBarCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Btn_SubmintCell);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.TB_Length);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.TB_Pressure);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.TB_WorkmanshipName);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.TB_BatchCode);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.TB_ModelName);
            this.groupBox1.Controls.Add(this.TB_ProductName);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.TB_CellCode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CB_Production);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TB_ModuleBarCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(-6, -2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1274, 891);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(224, 355);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(422, 18);
            this.label2.TabIndex = 54;
            this.label2.Text = "输入电芯码后点击添加电芯条码，为该模组添加电芯";
            this.label2.Visible = false;
            // 
            // Btn_SubmintCell
            // 
            this.Btn_SubmintCell.Location = new System.Drawing.Point(549, 310);
            this.Btn_SubmintCell.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Btn_SubmintCell.Name = "Btn_SubmintCell";
            this.Btn_SubmintCell.Size = new System.Drawing.Size(231, 40);
            this.Btn_SubmintCell.TabIndex = 53;
            this.Btn_SubmintCell.Text = "添加电芯条码";
            this.Btn_SubmintCell.UseVisualStyleBackColor = true;
            this.Btn_SubmintCell.Click += new System.EventHandler(this.Btn_SubmintCell_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(48, 392);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 72;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1164, 387);
            this.dataGridView1.TabIndex = 52;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改此项ToolStripMenuItem,
            this.删除此项ToolStripMenuItem});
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
            // 删除此项ToolStripMenuItem
            // 
            this.删除此项ToolStripMenuItem.Name = "删除此项ToolStripMenuItem";
            this.删除此项ToolStripMenuItem.Size = new System.Drawing.Size(168, 34);
            this.删除此项ToolStripMenuItem.Text = "删除此项";
            this.删除此项ToolStripMenuItem.Click += new System.EventHandler(this.删除此项ToolStripMenuItem_Click);
            // 
            // TB_Length
            // 
            this.TB_Length.Location = new System.Drawing.Point(894, 251);
            this.TB_Length.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Length.Name = "TB_Length";
            this.TB_Length.Size = new System.Drawing.Size(318, 31);
            this.TB_Length.TabIndex = 51;
            this.TB_Length.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(727, 254);
            this.label24.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 21);
            this.label24.TabIndex = 50;
            this.label24.Text = "长度：";
            // 
            // TB_Pressure
            // 
            this.TB_Pressure.Location = new System.Drawing.Point(217, 248);
            this.TB_Pressure.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Pressure.Name = "TB_Pressure";
            this.TB_Pressure.Size = new System.Drawing.Size(318, 31);
            this.TB_Pressure.TabIndex = 49;
            this.TB_Pressure.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(88, 254);
            this.label23.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 21);
            this.label23.TabIndex = 48;
            this.label23.Text = "压力：";
            // 
            // TB_WorkmanshipName
            // 
            this.TB_WorkmanshipName.Enabled = false;
            this.TB_WorkmanshipName.Location = new System.Drawing.Point(894, 129);
            this.TB_WorkmanshipName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_WorkmanshipName.Name = "TB_WorkmanshipName";
            this.TB_WorkmanshipName.Size = new System.Drawing.Size(318, 31);
            this.TB_WorkmanshipName.TabIndex = 47;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(683, 129);
            this.label19.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 21);
            this.label19.TabIndex = 46;
            this.label19.Text = "工艺名称：";
            // 
            // TB_BatchCode
            // 
            this.TB_BatchCode.Enabled = false;
            this.TB_BatchCode.Location = new System.Drawing.Point(894, 192);
            this.TB_BatchCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_BatchCode.Name = "TB_BatchCode";
            this.TB_BatchCode.Size = new System.Drawing.Size(318, 31);
            this.TB_BatchCode.TabIndex = 45;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(683, 193);
            this.label20.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(115, 21);
            this.label20.TabIndex = 44;
            this.label20.Text = "生产批次：";
            // 
            // TB_ModelName
            // 
            this.TB_ModelName.Enabled = false;
            this.TB_ModelName.Location = new System.Drawing.Point(217, 189);
            this.TB_ModelName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_ModelName.Name = "TB_ModelName";
            this.TB_ModelName.Size = new System.Drawing.Size(318, 31);
            this.TB_ModelName.TabIndex = 43;
            // 
            // TB_ProductName
            // 
            this.TB_ProductName.Enabled = false;
            this.TB_ProductName.Location = new System.Drawing.Point(217, 126);
            this.TB_ProductName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_ProductName.Name = "TB_ProductName";
            this.TB_ProductName.Size = new System.Drawing.Size(318, 31);
            this.TB_ProductName.TabIndex = 42;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(44, 200);
            this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(115, 21);
            this.label21.TabIndex = 41;
            this.label21.Text = "型号名称：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(44, 136);
            this.label22.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(115, 21);
            this.label22.TabIndex = 40;
            this.label22.Text = "产品名称：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(986, 816);
            this.button1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 60);
            this.button1.TabIndex = 25;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TB_CellCode
            // 
            this.TB_CellCode.Location = new System.Drawing.Point(217, 310);
            this.TB_CellCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_CellCode.Name = "TB_CellCode";
            this.TB_CellCode.Size = new System.Drawing.Size(318, 31);
            this.TB_CellCode.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 315);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "电芯条码：";
            // 
            // CB_Production
            // 
            this.CB_Production.FormattingEnabled = true;
            this.CB_Production.Location = new System.Drawing.Point(894, 66);
            this.CB_Production.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_Production.Name = "CB_Production";
            this.CB_Production.Size = new System.Drawing.Size(318, 29);
            this.CB_Production.TabIndex = 8;
            this.CB_Production.SelectedIndexChanged += new System.EventHandler(this.CB_Production_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(683, 61);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "生产工单：";
            // 
            // TB_ModuleBarCode
            // 
            this.TB_ModuleBarCode.Location = new System.Drawing.Point(217, 61);
            this.TB_ModuleBarCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_ModuleBarCode.Name = "TB_ModuleBarCode";
            this.TB_ModuleBarCode.Size = new System.Drawing.Size(318, 31);
            this.TB_ModuleBarCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 66);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "模组条码：";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Font = new System.Drawing.Font("宋体", 7.5F);
            this.button2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button2.Location = new System.Drawing.Point(217, 351);
            this.button2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(692, 22);
            this.button2.TabIndex = 55;
            this.button2.Text = "输入电芯码后点击添加电芯条码，为该模组添加电芯";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // CellStacking_List_Details_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1270, 894);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.Name = "CellStacking_List_Details_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "模组电芯详情";
            this.Load += new System.EventHandler(this.CellStacking_List_Details_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox CB_Production;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_ModuleBarCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_CellCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_WorkmanshipName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TB_BatchCode;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TB_ModelName;
        private System.Windows.Forms.TextBox TB_ProductName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox TB_Pressure;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TB_Length;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button Btn_SubmintCell;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改此项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除此项ToolStripMenuItem;
        private System.Windows.Forms.Button button2;
    }
}
