namespace CYTELIO.Forms.BaseInfo
{
    partial class CellDataEntry_Set_frm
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
            this.DTP_ThicknessTestTime = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.TB_Thickness = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.DTP_CapacityTestTime = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.TB_Capacity = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DTP_OCVTestTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.DT_InitialTime = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.T_Resistance = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.T_Voltage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DT_WarehousingDateTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.T_Supplier = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.T_BatchCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.T_CellCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DTP_ThicknessTestTime);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.TB_Thickness);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.DTP_CapacityTestTime);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TB_Capacity);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.DTP_OCVTestTime);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.DT_InitialTime);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.Btn_Save);
            this.groupBox1.Controls.Add(this.T_Resistance);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.T_Voltage);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DT_WarehousingDateTime);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.T_Supplier);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.T_BatchCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.T_CellCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(2, -9);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1155, 570);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // DTP_ThicknessTestTime
            // 
            this.DTP_ThicknessTestTime.Location = new System.Drawing.Point(763, 392);
            this.DTP_ThicknessTestTime.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DTP_ThicknessTestTime.Name = "DTP_ThicknessTestTime";
            this.DTP_ThicknessTestTime.Size = new System.Drawing.Size(292, 31);
            this.DTP_ThicknessTestTime.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(555, 397);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(157, 21);
            this.label12.TabIndex = 23;
            this.label12.Text = "厚度数采时间：";
            // 
            // TB_Thickness
            // 
            this.TB_Thickness.Location = new System.Drawing.Point(216, 392);
            this.TB_Thickness.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Thickness.Name = "TB_Thickness";
            this.TB_Thickness.Size = new System.Drawing.Size(292, 31);
            this.TB_Thickness.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 397);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 21);
            this.label11.TabIndex = 21;
            this.label11.Text = "厚度：";
            // 
            // DTP_CapacityTestTime
            // 
            this.DTP_CapacityTestTime.Location = new System.Drawing.Point(763, 324);
            this.DTP_CapacityTestTime.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DTP_CapacityTestTime.Name = "DTP_CapacityTestTime";
            this.DTP_CapacityTestTime.Size = new System.Drawing.Size(292, 31);
            this.DTP_CapacityTestTime.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(555, 329);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(157, 21);
            this.label10.TabIndex = 19;
            this.label10.Text = "容量数采时间：";
            // 
            // TB_Capacity
            // 
            this.TB_Capacity.Location = new System.Drawing.Point(216, 324);
            this.TB_Capacity.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Capacity.Name = "TB_Capacity";
            this.TB_Capacity.Size = new System.Drawing.Size(292, 31);
            this.TB_Capacity.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 329);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 21);
            this.label9.TabIndex = 17;
            this.label9.Text = "容量：";
            // 
            // DTP_OCVTestTime
            // 
            this.DTP_OCVTestTime.Location = new System.Drawing.Point(763, 254);
            this.DTP_OCVTestTime.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DTP_OCVTestTime.Name = "DTP_OCVTestTime";
            this.DTP_OCVTestTime.Size = new System.Drawing.Size(292, 31);
            this.DTP_OCVTestTime.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(559, 259);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(148, 21);
            this.label8.TabIndex = 15;
            this.label8.Text = "OCV数采时间：";
            // 
            // DT_InitialTime
            // 
            this.DT_InitialTime.Location = new System.Drawing.Point(216, 187);
            this.DT_InitialTime.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DT_InitialTime.Name = "DT_InitialTime";
            this.DT_InitialTime.Size = new System.Drawing.Size(292, 31);
            this.DT_InitialTime.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 192);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 21);
            this.label7.TabIndex = 13;
            this.label7.Text = "出厂日期：";
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(869, 474);
            this.Btn_Save.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(189, 61);
            this.Btn_Save.TabIndex = 12;
            this.Btn_Save.Text = "保存";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // T_Resistance
            // 
            this.T_Resistance.Location = new System.Drawing.Point(216, 254);
            this.T_Resistance.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_Resistance.Name = "T_Resistance";
            this.T_Resistance.Size = new System.Drawing.Size(292, 31);
            this.T_Resistance.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 259);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "内阻：";
            // 
            // T_Voltage
            // 
            this.T_Voltage.Location = new System.Drawing.Point(763, 187);
            this.T_Voltage.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_Voltage.Name = "T_Voltage";
            this.T_Voltage.Size = new System.Drawing.Size(292, 31);
            this.T_Voltage.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(597, 192);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "电压：";
            // 
            // DT_WarehousingDateTime
            // 
            this.DT_WarehousingDateTime.Location = new System.Drawing.Point(763, 125);
            this.DT_WarehousingDateTime.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DT_WarehousingDateTime.Name = "DT_WarehousingDateTime";
            this.DT_WarehousingDateTime.Size = new System.Drawing.Size(292, 31);
            this.DT_WarehousingDateTime.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 130);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "入库时间：";
            // 
            // T_Supplier
            // 
            this.T_Supplier.Location = new System.Drawing.Point(763, 59);
            this.T_Supplier.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_Supplier.Name = "T_Supplier";
            this.T_Supplier.Size = new System.Drawing.Size(292, 31);
            this.T_Supplier.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(586, 64);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "供应商：";
            // 
            // T_BatchCode
            // 
            this.T_BatchCode.Location = new System.Drawing.Point(216, 125);
            this.T_BatchCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_BatchCode.Name = "T_BatchCode";
            this.T_BatchCode.Size = new System.Drawing.Size(292, 31);
            this.T_BatchCode.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 130);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "生产批次：";
            // 
            // T_CellCode
            // 
            this.T_CellCode.Location = new System.Drawing.Point(216, 59);
            this.T_CellCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_CellCode.Name = "T_CellCode";
            this.T_CellCode.Size = new System.Drawing.Size(292, 31);
            this.T_CellCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 64);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "电芯条码：";
            // 
            // CellDataEntry_Set_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1159, 562);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.Name = "CellDataEntry_Set_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "原始电芯新增";
            this.Load += new System.EventHandler(this.CellDataEntry_Set_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox T_CellCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox T_Supplier;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox T_BatchCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DT_WarehousingDateTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox T_Voltage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox T_Resistance;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.DateTimePicker DT_InitialTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker DTP_OCVTestTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TB_Capacity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker DTP_CapacityTestTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker DTP_ThicknessTestTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TB_Thickness;
        private System.Windows.Forms.Label label11;
    }
}
