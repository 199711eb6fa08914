namespace CYTELIO.Forms.esop.Page
{
    partial class Sop_Pc_Dtail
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.BTN_new = new System.Windows.Forms.Button();
            this.BTN_del = new System.Windows.Forms.Button();
            this.CB_port_type = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CB_device_type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_device_name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_address = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_port = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.BTN_new);
            this.groupBox1.Controls.Add(this.BTN_del);
            this.groupBox1.Controls.Add(this.CB_port_type);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CB_device_type);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TB_device_name);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TB_address);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TB_port);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(900, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "端口类型：";
            // 
            // CB_port_type
            // 
            this.CB_port_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_port_type.FormattingEnabled = true;
            this.CB_port_type.Location = new System.Drawing.Point(115, 25);
            this.CB_port_type.Name = "CB_port_type";
            this.CB_port_type.Size = new System.Drawing.Size(170, 21);
            this.CB_port_type.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(310, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "设备类型：";
            // 
            // CB_device_type
            // 
            this.CB_device_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_device_type.FormattingEnabled = true;
            this.CB_device_type.Location = new System.Drawing.Point(405, 25);
            this.CB_device_type.Name = "CB_device_type";
            this.CB_device_type.Size = new System.Drawing.Size(170, 21);
            this.CB_device_type.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(600, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "设备名称：";
            // 
            // TB_device_name
            // 
            this.TB_device_name.Location = new System.Drawing.Point(695, 25);
            this.TB_device_name.Name = "TB_device_name";
            this.TB_device_name.Size = new System.Drawing.Size(170, 21);
            this.TB_device_name.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "地址/COM口：";
            // 
            // TB_address
            // 
            this.TB_address.Location = new System.Drawing.Point(115, 65);
            this.TB_address.Name = "TB_address";
            this.TB_address.Size = new System.Drawing.Size(170, 21);
            this.TB_address.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(310, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "端口/波特率：";
            // 
            // TB_port
            // 
            this.TB_port.Location = new System.Drawing.Point(405, 65);
            this.TB_port.Name = "TB_port";
            this.TB_port.Size = new System.Drawing.Size(170, 21);
            this.TB_port.TabIndex = 4;
            // 
            // BTN_submit
            // 
            this.BTN_submit.Location = new System.Drawing.Point(600, 58);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(85, 30);
            this.BTN_submit.TabIndex = 10;
            this.BTN_submit.Text = "提交";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // BTN_new
            // 
            this.BTN_new.Location = new System.Drawing.Point(695, 58);
            this.BTN_new.Name = "BTN_new";
            this.BTN_new.Size = new System.Drawing.Size(85, 30);
            this.BTN_new.TabIndex = 11;
            this.BTN_new.Text = "新增";
            this.BTN_new.UseVisualStyleBackColor = true;
            this.BTN_new.Click += new System.EventHandler(this.BTN_new_Click);
            // 
            // BTN_del
            // 
            this.BTN_del.Location = new System.Drawing.Point(790, 58);
            this.BTN_del.Name = "BTN_del";
            this.BTN_del.Size = new System.Drawing.Size(85, 30);
            this.BTN_del.TabIndex = 12;
            this.BTN_del.Text = "删除";
            this.BTN_del.UseVisualStyleBackColor = true;
            this.BTN_del.Click += new System.EventHandler(this.BTN_del_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(900, 340);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(894, 320);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Sop_Pc_Dtail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 440);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Sop_Pc_Dtail";
            this.Text = "配置端口参数";
            this.Load += new System.EventHandler(this.Sop_Pc_Dtail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.Button BTN_new;
        private System.Windows.Forms.Button BTN_del;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_port_type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CB_device_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_device_name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_port;
    }
}
