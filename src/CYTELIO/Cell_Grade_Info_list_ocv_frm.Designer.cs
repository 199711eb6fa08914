namespace CYTELIO
{
    partial class Cell_Grade_Info_list_ocv_frm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TB_ThicknessMax;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TB_ThicknessMin;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TB_kMax;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TB_kMin;
        private System.Windows.Forms.Label label3;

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
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TB_ThicknessMax = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TB_ThicknessMin = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TB_kMax = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TB_kMin = new System.Windows.Forms.TextBox();
            this.TB_ModelName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TB_ProductCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TB_ProductName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_grade = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_Remarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_ResistanceOffset = new System.Windows.Forms.TextBox();
            this.TB_VoltageOffset = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TB_ResistanceMin = new System.Windows.Forms.TextBox();
            this.TB_ResistanceMax = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_VoltageMin = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_VoltageMax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_ModelCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BTN_exp_excel = new System.Windows.Forms.Button();
            this.LB_total = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.TB_ThicknessMax);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.TB_ThicknessMin);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.TB_kMax);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.TB_kMin);
            this.groupBox1.Controls.Add(this.TB_ModelName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.TB_ProductCode);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TB_ProductName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TB_grade);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.TB_Remarks);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TB_ResistanceOffset);
            this.groupBox1.Controls.Add(this.TB_VoltageOffset);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.TB_ResistanceMin);
            this.groupBox1.Controls.Add(this.TB_ResistanceMax);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TB_VoltageMin);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TB_VoltageMax);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TB_ModelCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(1404, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(895, 162);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 367;
            this.label14.Text = "厚度最大值：";
            this.label14.Visible = false;
            // 
            // TB_ThicknessMax
            // 
            this.TB_ThicknessMax.Location = new System.Drawing.Point(986, 159);
            this.TB_ThicknessMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ThicknessMax.Name = "TB_ThicknessMax";
            this.TB_ThicknessMax.Size = new System.Drawing.Size(162, 21);
            this.TB_ThicknessMax.TabIndex = 366;
            this.TB_ThicknessMax.Text = "0";
            this.TB_ThicknessMax.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(614, 162);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 365;
            this.label15.Text = "厚度最小值：";
            this.label15.Visible = false;
            // 
            // TB_ThicknessMin
            // 
            this.TB_ThicknessMin.Location = new System.Drawing.Point(697, 159);
            this.TB_ThicknessMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ThicknessMin.Name = "TB_ThicknessMin";
            this.TB_ThicknessMin.Size = new System.Drawing.Size(179, 21);
            this.TB_ThicknessMin.TabIndex = 364;
            this.TB_ThicknessMin.Text = "0";
            this.TB_ThicknessMin.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(338, 162);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 363;
            this.label13.Text = "K值最大值：";
            // 
            // TB_kMax
            // 
            this.TB_kMax.Location = new System.Drawing.Point(414, 159);
            this.TB_kMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_kMax.Name = "TB_kMax";
            this.TB_kMax.Size = new System.Drawing.Size(162, 21);
            this.TB_kMax.TabIndex = 362;
            this.TB_kMax.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(55, 162);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 12);
            this.label16.TabIndex = 361;
            this.label16.Text = "K值最小值：";
            // 
            // TB_kMin
            // 
            this.TB_kMin.Location = new System.Drawing.Point(131, 159);
            this.TB_kMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_kMin.Name = "TB_kMin";
            this.TB_kMin.Size = new System.Drawing.Size(145, 21);
            this.TB_kMin.TabIndex = 360;
            this.TB_kMin.Text = "0";
            // 
            // TB_ModelName
            // 
            this.TB_ModelName.Enabled = false;
            this.TB_ModelName.Location = new System.Drawing.Point(986, 22);
            this.TB_ModelName.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ModelName.Name = "TB_ModelName";
            this.TB_ModelName.ReadOnly = true;
            this.TB_ModelName.Size = new System.Drawing.Size(162, 21);
            this.TB_ModelName.TabIndex = 359;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(907, 25);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 358;
            this.label12.Text = "型号名称：";
            // 
            // TB_ProductCode
            // 
            this.TB_ProductCode.Enabled = false;
            this.TB_ProductCode.Location = new System.Drawing.Point(131, 22);
            this.TB_ProductCode.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ProductCode.Name = "TB_ProductCode";
            this.TB_ProductCode.ReadOnly = true;
            this.TB_ProductCode.Size = new System.Drawing.Size(145, 21);
            this.TB_ProductCode.TabIndex = 357;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(61, 25);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 356;
            this.label10.Text = "产品编码：";
            // 
            // TB_ProductName
            // 
            this.TB_ProductName.Enabled = false;
            this.TB_ProductName.Location = new System.Drawing.Point(414, 22);
            this.TB_ProductName.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ProductName.Name = "TB_ProductName";
            this.TB_ProductName.ReadOnly = true;
            this.TB_ProductName.Size = new System.Drawing.Size(162, 21);
            this.TB_ProductName.TabIndex = 355;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 354;
            this.label2.Text = "产品名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(931, 117);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 352;
            this.label3.Text = "备注：";
            // 
            // TB_grade
            // 
            this.TB_grade.Location = new System.Drawing.Point(986, 69);
            this.TB_grade.Margin = new System.Windows.Forms.Padding(2);
            this.TB_grade.Name = "TB_grade";
            this.TB_grade.Size = new System.Drawing.Size(162, 21);
            this.TB_grade.TabIndex = 351;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(931, 72);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 350;
            this.label6.Text = "档位：";
            // 
            // TB_Remarks
            // 
            this.TB_Remarks.Location = new System.Drawing.Point(986, 114);
            this.TB_Remarks.Margin = new System.Windows.Forms.Padding(2);
            this.TB_Remarks.Multiline = true;
            this.TB_Remarks.Name = "TB_Remarks";
            this.TB_Remarks.Size = new System.Drawing.Size(162, 21);
            this.TB_Remarks.TabIndex = 349;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(585, 118);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 348;
            this.label7.Text = "内阻补偿值(mΩ)：";
            // 
            // TB_ResistanceOffset
            // 
            this.TB_ResistanceOffset.Location = new System.Drawing.Point(697, 114);
            this.TB_ResistanceOffset.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceOffset.Name = "TB_ResistanceOffset";
            this.TB_ResistanceOffset.Size = new System.Drawing.Size(179, 21);
            this.TB_ResistanceOffset.TabIndex = 347;
            this.TB_ResistanceOffset.Text = "0";
            // 
            // TB_VoltageOffset
            // 
            this.TB_VoltageOffset.Location = new System.Drawing.Point(697, 69);
            this.TB_VoltageOffset.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageOffset.Name = "TB_VoltageOffset";
            this.TB_VoltageOffset.Size = new System.Drawing.Size(179, 21);
            this.TB_VoltageOffset.TabIndex = 346;
            this.TB_VoltageOffset.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(596, 72);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 12);
            this.label11.TabIndex = 345;
            this.label11.Text = "电压补偿值(V)：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 118);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 344;
            this.label8.Text = "内阻最小值(mΩ)：";
            // 
            // TB_ResistanceMin
            // 
            this.TB_ResistanceMin.Location = new System.Drawing.Point(131, 114);
            this.TB_ResistanceMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceMin.Name = "TB_ResistanceMin";
            this.TB_ResistanceMin.Size = new System.Drawing.Size(145, 21);
            this.TB_ResistanceMin.TabIndex = 343;
            // 
            // TB_ResistanceMax
            // 
            this.TB_ResistanceMax.Location = new System.Drawing.Point(414, 115);
            this.TB_ResistanceMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceMax.Name = "TB_ResistanceMax";
            this.TB_ResistanceMax.Size = new System.Drawing.Size(162, 21);
            this.TB_ResistanceMax.TabIndex = 342;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(301, 117);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 12);
            this.label9.TabIndex = 341;
            this.label9.Text = "内阻最大值(mΩ)：";
            // 
            // TB_VoltageMin
            // 
            this.TB_VoltageMin.Location = new System.Drawing.Point(131, 69);
            this.TB_VoltageMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageMin.Name = "TB_VoltageMin";
            this.TB_VoltageMin.Size = new System.Drawing.Size(145, 21);
            this.TB_VoltageMin.TabIndex = 340;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 339;
            this.label4.Text = "电压最小值(V)：";
            // 
            // TB_VoltageMax
            // 
            this.TB_VoltageMax.Location = new System.Drawing.Point(414, 69);
            this.TB_VoltageMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageMax.Name = "TB_VoltageMax";
            this.TB_VoltageMax.Size = new System.Drawing.Size(162, 21);
            this.TB_VoltageMax.TabIndex = 338;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(313, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 337;
            this.label5.Text = "电压最大值(V)：";
            // 
            // TB_ModelCode
            // 
            this.TB_ModelCode.Enabled = false;
            this.TB_ModelCode.Location = new System.Drawing.Point(697, 22);
            this.TB_ModelCode.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ModelCode.Name = "TB_ModelCode";
            this.TB_ModelCode.ReadOnly = true;
            this.TB_ModelCode.Size = new System.Drawing.Size(179, 21);
            this.TB_ModelCode.TabIndex = 336;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(626, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 335;
            this.label1.Text = "型号编码：";
            // 
            // BTN_submit
            // 
            this.BTN_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_submit.Location = new System.Drawing.Point(1275, 95);
            this.BTN_submit.Margin = new System.Windows.Forms.Padding(2);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(103, 34);
            this.BTN_submit.TabIndex = 20;
            this.BTN_submit.Text = "保 存";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BTN_exp_excel);
            this.groupBox2.Controls.Add(this.LB_total);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 741);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(1404, 70);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // BTN_exp_excel
            // 
            this.BTN_exp_excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_exp_excel.Location = new System.Drawing.Point(579, 20);
            this.BTN_exp_excel.Name = "BTN_exp_excel";
            this.BTN_exp_excel.Size = new System.Drawing.Size(213, 38);
            this.BTN_exp_excel.TabIndex = 7;
            this.BTN_exp_excel.Text = "导出";
            this.BTN_exp_excel.UseVisualStyleBackColor = true;
            this.BTN_exp_excel.Click += new System.EventHandler(this.BTN_exp_excel_Click);
            // 
            // LB_total
            // 
            this.LB_total.AutoSize = true;
            this.LB_total.Location = new System.Drawing.Point(12, 31);
            this.LB_total.Name = "LB_total";
            this.LB_total.Size = new System.Drawing.Size(53, 12);
            this.LB_total.TabIndex = 0;
            this.LB_total.Text = "LB_total";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改此项ToolStripMenuItem,
            this.启用ToolStripMenuItem,
            this.停用ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // 修改此项ToolStripMenuItem
            // 
            this.修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
            this.修改此项ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.修改此项ToolStripMenuItem.Text = "修改此项";
            this.修改此项ToolStripMenuItem.Click += new System.EventHandler(this.修改此项ToolStripMenuItem_Click);
            // 
            // 启用ToolStripMenuItem
            // 
            this.启用ToolStripMenuItem.Name = "启用ToolStripMenuItem";
            this.启用ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.启用ToolStripMenuItem.Text = "启用";
            this.启用ToolStripMenuItem.Click += new System.EventHandler(this.启用ToolStripMenuItem_Click);
            // 
            // 停用ToolStripMenuItem
            // 
            this.停用ToolStripMenuItem.Name = "停用ToolStripMenuItem";
            this.停用ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.停用ToolStripMenuItem.Text = "停用";
            this.停用ToolStripMenuItem.Click += new System.EventHandler(this.停用ToolStripMenuItem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1404, 541);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "在列表项点击右键弹出操作菜单";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new System.Drawing.Size(1398, 521);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Tag = "0";
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // Cell_Grade_Info_list_ocv_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1404, 811);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "cell_grade_Info_list_ocv_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电池规格型号管理";
            this.Load += new System.EventHandler(this.cell_grade_Info_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改此项ToolStripMenuItem;
        private System.Windows.Forms.Label LB_total;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem 启用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停用ToolStripMenuItem;
        private System.Windows.Forms.Button BTN_exp_excel;
        private System.Windows.Forms.TextBox TB_grade;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_Remarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TB_ResistanceOffset;
        private System.Windows.Forms.TextBox TB_VoltageOffset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TB_ResistanceMin;
        private System.Windows.Forms.TextBox TB_ResistanceMax;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TB_VoltageMin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_VoltageMax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_ModelCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_ProductName;
        private System.Windows.Forms.TextBox TB_ProductCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TB_ModelName;
        private System.Windows.Forms.Label label12;
        #endregion Windows 窗体设计器生成的代码
    }
}
