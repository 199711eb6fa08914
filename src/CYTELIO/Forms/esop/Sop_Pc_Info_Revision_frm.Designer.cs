namespace CYTELIO.Forms.esop
{
    partial class Sop_Pc_Info_Revision_frm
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
            this.BTN_submit = new System.Windows.Forms.Button();
            this.CB_workshop = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CB_factory_line = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CB_station = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_pc_code = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_ip = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.CB_workshop);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CB_factory_line);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CB_station);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TB_pc_code);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TB_ip);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // BTN_submit
            // 
            this.BTN_submit.Location = new System.Drawing.Point(300, 240);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(103, 35);
            this.BTN_submit.TabIndex = 5;
            this.BTN_submit.Text = "提交";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            // 
            // CB_workshop
            // 
            this.CB_workshop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_workshop.FormattingEnabled = true;
            this.CB_workshop.Location = new System.Drawing.Point(150, 30);
            this.CB_workshop.Name = "CB_workshop";
            this.CB_workshop.Size = new System.Drawing.Size(253, 21);
            this.CB_workshop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "车    间：";
            // 
            // CB_factory_line
            // 
            this.CB_factory_line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_factory_line.FormattingEnabled = true;
            this.CB_factory_line.Location = new System.Drawing.Point(150, 72);
            this.CB_factory_line.Name = "CB_factory_line";
            this.CB_factory_line.Size = new System.Drawing.Size(253, 21);
            this.CB_factory_line.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "产    线：";
            // 
            // CB_station
            // 
            this.CB_station.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_station.FormattingEnabled = true;
            this.CB_station.Location = new System.Drawing.Point(150, 114);
            this.CB_station.Name = "CB_station";
            this.CB_station.Size = new System.Drawing.Size(253, 21);
            this.CB_station.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "工    位：";
            // 
            // TB_pc_code
            // 
            this.TB_pc_code.Location = new System.Drawing.Point(150, 156);
            this.TB_pc_code.Name = "TB_pc_code";
            this.TB_pc_code.Size = new System.Drawing.Size(253, 21);
            this.TB_pc_code.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(60, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "电脑编号：";
            // 
            // TB_ip
            // 
            this.TB_ip.Location = new System.Drawing.Point(150, 198);
            this.TB_ip.Name = "TB_ip";
            this.TB_ip.Size = new System.Drawing.Size(253, 21);
            this.TB_ip.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(60, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "IP地址：";
            // 
            // Sop_Pc_Info_Revision_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "Sop_Pc_Info_Revision_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SOP电脑客户端新增";
            this.Load += new System.EventHandler(this.Sop_Pc_Info_Revision_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_workshop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CB_factory_line;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_station;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox TB_pc_code;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox TB_ip;
    }
}
