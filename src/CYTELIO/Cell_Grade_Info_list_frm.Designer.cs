namespace CYTELIO
{
    partial class Cell_Grade_Info_list_frm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TB_TempDValueMax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TB_TempDValueMin = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TB_VoltDValueMax = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TB_VoltDValueMin = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TB_TempMin = new System.Windows.Forms.TextBox();
            this.TB_TempMax = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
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
            this.groupBox1.Controls.Add(this.TB_TempDValueMax);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.TB_TempDValueMin);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.TB_VoltDValueMax);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.TB_VoltDValueMin);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.TB_TempMin);
            this.groupBox1.Controls.Add(this.TB_TempMax);
            this.groupBox1.Controls.Add(this.label15);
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
            this.groupBox1.Size = new System.Drawing.Size(1404, 202);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // TB_TempDValueMax
            // 
            this.TB_TempDValueMax.Location = new System.Drawing.Point(439, 154);
            this.TB_TempDValueMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_TempDValueMax.Name = "TB_TempDValueMax";
            this.TB_TempDValueMax.Size = new System.Drawing.Size(162, 21);
            this.TB_TempDValueMax.TabIndex = 371;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(357, 157);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 370;
            this.label17.Text = "温差最大值：";
            // 
            // TB_TempDValueMin
            // 
            this.TB_TempDValueMin.Location = new System.Drawing.Point(156, 154);
            this.TB_TempDValueMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_TempDValueMin.Name = "TB_TempDValueMin";
            this.TB_TempDValueMin.Size = new System.Drawing.Size(145, 21);
            this.TB_TempDValueMin.TabIndex = 369;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(73, 157);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 368;
            this.label18.Text = "温差最小值：";
            // 
            // TB_VoltDValueMax
            // 
            this.TB_VoltDValueMax.Location = new System.Drawing.Point(1011, 113);
            this.TB_VoltDValueMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltDValueMax.Name = "TB_VoltDValueMax";
            this.TB_VoltDValueMax.Size = new System.Drawing.Size(162, 21);
            this.TB_VoltDValueMax.TabIndex = 367;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(928, 115);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 366;
            this.label16.Text = "压差最大值：";
            // 
            // TB_VoltDValueMin
            // 
            this.TB_VoltDValueMin.Location = new System.Drawing.Point(722, 114);
            this.TB_VoltDValueMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltDValueMin.Name = "TB_VoltDValueMin";
            this.TB_VoltDValueMin.Size = new System.Drawing.Size(179, 21);
            this.TB_VoltDValueMin.TabIndex = 365;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(639, 116);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 364;
            this.label13.Text = "压差最小值：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(74, 117);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 363;
            this.label14.Text = "温度最小值：";
            // 
            // TB_TempMin
            // 
            this.TB_TempMin.Location = new System.Drawing.Point(156, 113);
            this.TB_TempMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_TempMin.Name = "TB_TempMin";
            this.TB_TempMin.Size = new System.Drawing.Size(145, 21);
            this.TB_TempMin.TabIndex = 362;
            // 
            // TB_TempMax
            // 
            this.TB_TempMax.Location = new System.Drawing.Point(439, 114);
            this.TB_TempMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_TempMax.Name = "TB_TempMax";
            this.TB_TempMax.Size = new System.Drawing.Size(162, 21);
            this.TB_TempMax.TabIndex = 361;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(356, 116);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 360;
            this.label15.Text = "温度最大值：";
            // 
            // TB_ModelName
            // 
            this.TB_ModelName.Enabled = false;
            this.TB_ModelName.Location = new System.Drawing.Point(1011, 22);
            this.TB_ModelName.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ModelName.Name = "TB_ModelName";
            this.TB_ModelName.ReadOnly = true;
            this.TB_ModelName.Size = new System.Drawing.Size(162, 21);
            this.TB_ModelName.TabIndex = 359;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(932, 25);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 358;
            this.label12.Text = "型号名称：";
            // 
            // TB_ProductCode
            // 
            this.TB_ProductCode.Enabled = false;
            this.TB_ProductCode.Location = new System.Drawing.Point(156, 22);
            this.TB_ProductCode.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ProductCode.Name = "TB_ProductCode";
            this.TB_ProductCode.ReadOnly = true;
            this.TB_ProductCode.Size = new System.Drawing.Size(145, 21);
            this.TB_ProductCode.TabIndex = 357;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(86, 25);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 356;
            this.label10.Text = "产品编号：";
            // 
            // TB_ProductName
            // 
            this.TB_ProductName.Enabled = false;
            this.TB_ProductName.Location = new System.Drawing.Point(439, 22);
            this.TB_ProductName.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ProductName.Name = "TB_ProductName";
            this.TB_ProductName.ReadOnly = true;
            this.TB_ProductName.Size = new System.Drawing.Size(162, 21);
            this.TB_ProductName.TabIndex = 355;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(369, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 354;
            this.label2.Text = "产品名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(675, 159);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 352;
            this.label3.Text = "备注：";
            // 
            // TB_grade
            // 
            this.TB_grade.Enabled = false;
            this.TB_grade.Location = new System.Drawing.Point(1011, 69);
            this.TB_grade.Margin = new System.Windows.Forms.Padding(2);
            this.TB_grade.Name = "TB_grade";
            this.TB_grade.ReadOnly = true;
            this.TB_grade.Size = new System.Drawing.Size(162, 21);
            this.TB_grade.TabIndex = 351;
            this.TB_grade.Text = "OK";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(956, 72);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 350;
            this.label6.Text = "档位：";
            // 
            // TB_Remarks
            // 
            this.TB_Remarks.Location = new System.Drawing.Point(722, 155);
            this.TB_Remarks.Margin = new System.Windows.Forms.Padding(2);
            this.TB_Remarks.Multiline = true;
            this.TB_Remarks.Name = "TB_Remarks";
            this.TB_Remarks.Size = new System.Drawing.Size(179, 21);
            this.TB_Remarks.TabIndex = 349;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(610, 197);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 348;
            this.label7.Text = "内阻补偿值(mΩ)：";
            this.label7.Visible = false;
            // 
            // TB_ResistanceOffset
            // 
            this.TB_ResistanceOffset.Location = new System.Drawing.Point(722, 193);
            this.TB_ResistanceOffset.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceOffset.Name = "TB_ResistanceOffset";
            this.TB_ResistanceOffset.Size = new System.Drawing.Size(179, 21);
            this.TB_ResistanceOffset.TabIndex = 347;
            this.TB_ResistanceOffset.Text = "0";
            this.TB_ResistanceOffset.Visible = false;
            // 
            // TB_VoltageOffset
            // 
            this.TB_VoltageOffset.Location = new System.Drawing.Point(722, 69);
            this.TB_VoltageOffset.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageOffset.Name = "TB_VoltageOffset";
            this.TB_VoltageOffset.Size = new System.Drawing.Size(179, 21);
            this.TB_VoltageOffset.TabIndex = 346;
            this.TB_VoltageOffset.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(621, 72);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 12);
            this.label11.TabIndex = 345;
            this.label11.Text = "电压补偿值(V)：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(44, 197);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 344;
            this.label8.Text = "内阻最小值(mΩ)：";
            this.label8.Visible = false;
            // 
            // TB_ResistanceMin
            // 
            this.TB_ResistanceMin.Location = new System.Drawing.Point(156, 193);
            this.TB_ResistanceMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceMin.Name = "TB_ResistanceMin";
            this.TB_ResistanceMin.Size = new System.Drawing.Size(145, 21);
            this.TB_ResistanceMin.TabIndex = 343;
            this.TB_ResistanceMin.Text = "0";
            this.TB_ResistanceMin.Visible = false;
            // 
            // TB_ResistanceMax
            // 
            this.TB_ResistanceMax.Location = new System.Drawing.Point(439, 194);
            this.TB_ResistanceMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ResistanceMax.Name = "TB_ResistanceMax";
            this.TB_ResistanceMax.Size = new System.Drawing.Size(162, 21);
            this.TB_ResistanceMax.TabIndex = 342;
            this.TB_ResistanceMax.Text = "0";
            this.TB_ResistanceMax.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(326, 196);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 12);
            this.label9.TabIndex = 341;
            this.label9.Text = "内阻最大值(mΩ)：";
            this.label9.Visible = false;
            // 
            // TB_VoltageMin
            // 
            this.TB_VoltageMin.Location = new System.Drawing.Point(156, 69);
            this.TB_VoltageMin.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageMin.Name = "TB_VoltageMin";
            this.TB_VoltageMin.Size = new System.Drawing.Size(145, 21);
            this.TB_VoltageMin.TabIndex = 340;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 339;
            this.label4.Text = "电压最小值(V)：";
            // 
            // TB_VoltageMax
            // 
            this.TB_VoltageMax.Location = new System.Drawing.Point(439, 69);
            this.TB_VoltageMax.Margin = new System.Windows.Forms.Padding(2);
            this.TB_VoltageMax.Name = "TB_VoltageMax";
            this.TB_VoltageMax.Size = new System.Drawing.Size(162, 21);
            this.TB_VoltageMax.TabIndex = 338;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(338, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 337;
            this.label5.Text = "电压最大值(V)：";
            // 
            // TB_ModelCode
            // 
            this.TB_ModelCode.Enabled = false;
            this.TB_ModelCode.Location = new System.Drawing.Point(722, 22);
            this.TB_ModelCode.Margin = new System.Windows.Forms.Padding(2);
            this.TB_ModelCode.Name = "TB_ModelCode";
            this.TB_ModelCode.ReadOnly = true;
            this.TB_ModelCode.Size = new System.Drawing.Size(179, 21);
            this.TB_ModelCode.TabIndex = 336;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(651, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 335;
            this.label1.Text = "型号编码：";
            // 
            // BTN_submit
            // 
            this.BTN_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_submit.Location = new System.Drawing.Point(1263, 50);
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
            this.groupBox3.Location = new System.Drawing.Point(0, 202);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1404, 539);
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
            this.dataGridView1.Size = new System.Drawing.Size(1398, 519);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Tag = "9999";
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // Cell_Grade_Info_list_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1404, 811);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "cell_grade_Info_list_frm";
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

        #endregion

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
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_ProductName;
        private System.Windows.Forms.TextBox TB_ProductCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TB_ModelName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TB_TempMin;
        private System.Windows.Forms.TextBox TB_TempMax;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TB_TempDValueMax;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TB_TempDValueMin;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TB_VoltDValueMax;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TB_VoltDValueMin;
        private System.Windows.Forms.Label label13;
    }
}
