namespace CYTELIO
{
    partial class Compose_Info_frm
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.CB_product_type = new System.Windows.Forms.ComboBox();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CB_corporation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_cell_type = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_specifications = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CB_cell = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_BM = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CB_cell_contour = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CB_produce_classes = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CB_produce_type = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CB_produce_thread = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.CB_address = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.CB_date_Y = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CB_date_M = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CB_date_D = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.T_code = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.T_describe = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.T_Name = new System.Windows.Forms.TextBox();
            this.BTN_Del = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TB_SnCount = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.dataGridView1.Location = new System.Drawing.Point(0, 574);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 82;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1903, 350);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.Tag = "0";
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "产品类型：";
            // 
            // CB_product_type
            // 
            this.CB_product_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_product_type.FormattingEnabled = true;
            this.CB_product_type.Location = new System.Drawing.Point(281, 34);
            this.CB_product_type.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_product_type.Name = "CB_product_type";
            this.CB_product_type.Size = new System.Drawing.Size(252, 29);
            this.CB_product_type.TabIndex = 100;
            this.CB_product_type.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // BTN_submit
            // 
            this.BTN_submit.Location = new System.Drawing.Point(1197, 404);
            this.BTN_submit.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(256, 69);
            this.BTN_submit.TabIndex = 4;
            this.BTN_submit.Text = "存储物料编码";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 544);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 21);
            this.label6.TabIndex = 101;
            this.label6.Text = "详情列表";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 94);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 21);
            this.label2.TabIndex = 102;
            this.label2.Text = "公司：";
            // 
            // CB_corporation
            // 
            this.CB_corporation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_corporation.FormattingEnabled = true;
            this.CB_corporation.Location = new System.Drawing.Point(281, 90);
            this.CB_corporation.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_corporation.Name = "CB_corporation";
            this.CB_corporation.Size = new System.Drawing.Size(252, 29);
            this.CB_corporation.TabIndex = 103;
            this.CB_corporation.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 153);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 21);
            this.label3.TabIndex = 104;
            this.label3.Text = "电池类型：";
            // 
            // CB_cell_type
            // 
            this.CB_cell_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_cell_type.FormattingEnabled = true;
            this.CB_cell_type.Location = new System.Drawing.Point(281, 149);
            this.CB_cell_type.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_cell_type.Name = "CB_cell_type";
            this.CB_cell_type.Size = new System.Drawing.Size(252, 29);
            this.CB_cell_type.TabIndex = 105;
            this.CB_cell_type.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(102, 208);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 21);
            this.label7.TabIndex = 106;
            this.label7.Text = "规格：";
            // 
            // CB_specifications
            // 
            this.CB_specifications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_specifications.FormattingEnabled = true;
            this.CB_specifications.Location = new System.Drawing.Point(281, 205);
            this.CB_specifications.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_specifications.Name = "CB_specifications";
            this.CB_specifications.Size = new System.Drawing.Size(252, 29);
            this.CB_specifications.TabIndex = 107;
            this.CB_specifications.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 273);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 21);
            this.label5.TabIndex = 108;
            this.label5.Text = "电芯厂商：";
            // 
            // CB_cell
            // 
            this.CB_cell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_cell.FormattingEnabled = true;
            this.CB_cell.Location = new System.Drawing.Point(281, 269);
            this.CB_cell.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_cell.Name = "CB_cell";
            this.CB_cell.Size = new System.Drawing.Size(252, 29);
            this.CB_cell.TabIndex = 109;
            this.CB_cell.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 38);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 21);
            this.label4.TabIndex = 110;
            this.label4.Text = "BM厂商：";
            // 
            // CB_BM
            // 
            this.CB_BM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_BM.FormattingEnabled = true;
            this.CB_BM.Location = new System.Drawing.Point(809, 36);
            this.CB_BM.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_BM.Name = "CB_BM";
            this.CB_BM.Size = new System.Drawing.Size(242, 29);
            this.CB_BM.TabIndex = 111;
            this.CB_BM.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(566, 94);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 21);
            this.label8.TabIndex = 112;
            this.label8.Text = "电芯外形：";
            // 
            // CB_cell_contour
            // 
            this.CB_cell_contour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_cell_contour.FormattingEnabled = true;
            this.CB_cell_contour.Location = new System.Drawing.Point(809, 92);
            this.CB_cell_contour.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_cell_contour.Name = "CB_cell_contour";
            this.CB_cell_contour.Size = new System.Drawing.Size(242, 29);
            this.CB_cell_contour.TabIndex = 113;
            this.CB_cell_contour.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(566, 153);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 21);
            this.label9.TabIndex = 114;
            this.label9.Text = "生产班别：";
            // 
            // CB_produce_classes
            // 
            this.CB_produce_classes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_produce_classes.FormattingEnabled = true;
            this.CB_produce_classes.Location = new System.Drawing.Point(809, 151);
            this.CB_produce_classes.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_produce_classes.Name = "CB_produce_classes";
            this.CB_produce_classes.Size = new System.Drawing.Size(242, 29);
            this.CB_produce_classes.TabIndex = 115;
            this.CB_produce_classes.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(566, 209);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(115, 21);
            this.label10.TabIndex = 116;
            this.label10.Text = "生产类别：";
            // 
            // CB_produce_type
            // 
            this.CB_produce_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_produce_type.FormattingEnabled = true;
            this.CB_produce_type.Location = new System.Drawing.Point(809, 207);
            this.CB_produce_type.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_produce_type.Name = "CB_produce_type";
            this.CB_produce_type.Size = new System.Drawing.Size(242, 29);
            this.CB_produce_type.TabIndex = 117;
            this.CB_produce_type.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(566, 273);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 21);
            this.label11.TabIndex = 118;
            this.label11.Text = "生产线别：";
            // 
            // CB_produce_thread
            // 
            this.CB_produce_thread.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_produce_thread.FormattingEnabled = true;
            this.CB_produce_thread.Location = new System.Drawing.Point(809, 271);
            this.CB_produce_thread.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_produce_thread.Name = "CB_produce_thread";
            this.CB_produce_thread.Size = new System.Drawing.Size(242, 29);
            this.CB_produce_thread.TabIndex = 119;
            this.CB_produce_thread.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1138, 38);
            this.label16.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(115, 21);
            this.label16.TabIndex = 120;
            this.label16.Text = "生产地址：";
            // 
            // CB_address
            // 
            this.CB_address.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_address.FormattingEnabled = true;
            this.CB_address.Location = new System.Drawing.Point(1375, 34);
            this.CB_address.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_address.Name = "CB_address";
            this.CB_address.Size = new System.Drawing.Size(323, 29);
            this.CB_address.TabIndex = 121;
            this.CB_address.SelectionChangeCommitted += new System.EventHandler(this.Combox_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1132, 94);
            this.label15.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 21);
            this.label15.TabIndex = 122;
            this.label15.Text = "生产日期Y：";
            // 
            // CB_date_Y
            // 
            this.CB_date_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_date_Y.FormattingEnabled = true;
            this.CB_date_Y.Location = new System.Drawing.Point(1375, 90);
            this.CB_date_Y.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_date_Y.Name = "CB_date_Y";
            this.CB_date_Y.Size = new System.Drawing.Size(323, 29);
            this.CB_date_Y.TabIndex = 123;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1132, 153);
            this.label14.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(126, 21);
            this.label14.TabIndex = 124;
            this.label14.Text = "生产日期M：";
            // 
            // CB_date_M
            // 
            this.CB_date_M.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_date_M.FormattingEnabled = true;
            this.CB_date_M.Location = new System.Drawing.Point(1375, 149);
            this.CB_date_M.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_date_M.Name = "CB_date_M";
            this.CB_date_M.Size = new System.Drawing.Size(323, 29);
            this.CB_date_M.TabIndex = 125;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1132, 209);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 21);
            this.label13.TabIndex = 126;
            this.label13.Text = "生产日期D：";
            // 
            // CB_date_D
            // 
            this.CB_date_D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_date_D.FormattingEnabled = true;
            this.CB_date_D.Location = new System.Drawing.Point(1375, 205);
            this.CB_date_D.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_date_D.Name = "CB_date_D";
            this.CB_date_D.Size = new System.Drawing.Size(323, 29);
            this.CB_date_D.TabIndex = 127;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(59, 406);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 21);
            this.label12.TabIndex = 128;
            this.label12.Text = "物料编码(组合码)：";
            // 
            // T_code
            // 
            this.T_code.Enabled = false;
            this.T_code.Location = new System.Drawing.Point(325, 403);
            this.T_code.Margin = new System.Windows.Forms.Padding(4);
            this.T_code.Name = "T_code";
            this.T_code.Size = new System.Drawing.Size(627, 31);
            this.T_code.TabIndex = 129;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(102, 334);
            this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 21);
            this.label17.TabIndex = 130;
            this.label17.Text = "描述：";
            // 
            // T_describe
            // 
            this.T_describe.Enabled = false;
            this.T_describe.Location = new System.Drawing.Point(325, 331);
            this.T_describe.Margin = new System.Windows.Forms.Padding(4);
            this.T_describe.Name = "T_describe";
            this.T_describe.Size = new System.Drawing.Size(1128, 31);
            this.T_describe.TabIndex = 131;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(81, 479);
            this.label18.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 21);
            this.label18.TabIndex = 132;
            this.label18.Text = "编码简称：";
            // 
            // T_Name
            // 
            this.T_Name.Location = new System.Drawing.Point(325, 476);
            this.T_Name.Margin = new System.Windows.Forms.Padding(4);
            this.T_Name.Name = "T_Name";
            this.T_Name.Size = new System.Drawing.Size(668, 31);
            this.T_Name.TabIndex = 133;
            // 
            // BTN_Del
            // 
            this.BTN_Del.Location = new System.Drawing.Point(1518, 404);
            this.BTN_Del.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.BTN_Del.Name = "BTN_Del";
            this.BTN_Del.Size = new System.Drawing.Size(256, 69);
            this.BTN_Del.TabIndex = 134;
            this.BTN_Del.Text = "批量删除";
            this.BTN_Del.UseVisualStyleBackColor = true;
            this.BTN_Del.Click += new System.EventHandler(this.BTN_Del_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TB_SnCount);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.BTN_Del);
            this.groupBox1.Controls.Add(this.T_Name);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.T_describe);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.T_code);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.CB_date_D);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.CB_date_M);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.CB_date_Y);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.CB_address);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.CB_produce_thread);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.CB_produce_type);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.CB_produce_classes);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.CB_cell_contour);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.CB_BM);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CB_cell);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.CB_specifications);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CB_cell_type);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CB_corporation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.CB_product_type);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1903, 574);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // TB_SnCount
            // 
            this.TB_SnCount.Location = new System.Drawing.Point(1375, 268);
            this.TB_SnCount.Margin = new System.Windows.Forms.Padding(4);
            this.TB_SnCount.Name = "TB_SnCount";
            this.TB_SnCount.Size = new System.Drawing.Size(323, 31);
            this.TB_SnCount.TabIndex = 137;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1138, 273);
            this.label19.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 21);
            this.label19.TabIndex = 136;
            this.label19.Text = "序号长度：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1197, 500);
            this.button1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(256, 69);
            this.button1.TabIndex = 135;
            this.button1.Text = "生成条码";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Compose_Info_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1903, 924);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "Compose_Info_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编码器";
            this.Load += new System.EventHandler(this.Compose_Info_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_product_type;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CB_corporation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_cell_type;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_specifications;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CB_cell;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CB_BM;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CB_cell_contour;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CB_produce_classes;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CB_produce_type;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox CB_produce_thread;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox CB_address;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox CB_date_Y;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox CB_date_M;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CB_date_D;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox T_code;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox T_describe;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox T_Name;
        private System.Windows.Forms.Button BTN_Del;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TB_SnCount;
    }
}
