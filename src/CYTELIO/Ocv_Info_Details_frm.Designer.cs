namespace CYTELIO
{
    partial class Ocv_Info_Details_frm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CB_Gear = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TB_WorkmanshipName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.TB_Gear = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TB_Capacity = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TB_Thickness = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_KValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TB_Internal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_Voltage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_BatchCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_ModelName = new System.Windows.Forms.TextBox();
            this.TB_ProductName = new System.Windows.Forms.TextBox();
            this.CB_Production = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_CellCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CB_Gear);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.TB_WorkmanshipName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.TB_Gear);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.TB_Capacity);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TB_Thickness);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TB_KValue);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.TB_Internal);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TB_Voltage);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.TB_BatchCode);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TB_ModelName);
            this.groupBox1.Controls.Add(this.TB_ProductName);
            this.groupBox1.Controls.Add(this.CB_Production);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TB_CellCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(-7, -18);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1150, 616);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // CB_Gear
            // 
            this.CB_Gear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Gear.FormattingEnabled = true;
            this.CB_Gear.Location = new System.Drawing.Point(784, 422);
            this.CB_Gear.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_Gear.Name = "CB_Gear";
            this.CB_Gear.Size = new System.Drawing.Size(288, 29);
            this.CB_Gear.TabIndex = 29;
            this.CB_Gear.TextChanged += new System.EventHandler(this.CB_Gear_TextChanged);
            this.CB_Gear.SelectedIndexChanged += new System.EventHandler(this.CB_Gear_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(591, 425);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 21);
            this.label13.TabIndex = 28;
            this.label13.Text = "电芯档位：";
            // 
            // TB_WorkmanshipName
            // 
            this.TB_WorkmanshipName.Enabled = false;
            this.TB_WorkmanshipName.Location = new System.Drawing.Point(784, 145);
            this.TB_WorkmanshipName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_WorkmanshipName.Name = "TB_WorkmanshipName";
            this.TB_WorkmanshipName.Size = new System.Drawing.Size(288, 31);
            this.TB_WorkmanshipName.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(591, 154);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 21);
            this.label12.TabIndex = 26;
            this.label12.Text = "工艺名称：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(882, 536);
            this.button1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 60);
            this.button1.TabIndex = 25;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TB_Gear
            // 
            this.TB_Gear.Enabled = false;
            this.TB_Gear.Location = new System.Drawing.Point(229, 480);
            this.TB_Gear.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Gear.Name = "TB_Gear";
            this.TB_Gear.Size = new System.Drawing.Size(282, 31);
            this.TB_Gear.TabIndex = 24;
            this.TB_Gear.Text = "NG";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(44, 483);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 21);
            this.label11.TabIndex = 23;
            this.label11.Text = "测试结果：";
            // 
            // TB_Capacity
            // 
            this.TB_Capacity.Location = new System.Drawing.Point(229, 413);
            this.TB_Capacity.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Capacity.Name = "TB_Capacity";
            this.TB_Capacity.Size = new System.Drawing.Size(282, 31);
            this.TB_Capacity.TabIndex = 22;
            this.TB_Capacity.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(44, 416);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(115, 21);
            this.label10.TabIndex = 21;
            this.label10.Text = "电芯容量：";
            // 
            // TB_Thickness
            // 
            this.TB_Thickness.Location = new System.Drawing.Point(229, 272);
            this.TB_Thickness.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Thickness.Name = "TB_Thickness";
            this.TB_Thickness.Size = new System.Drawing.Size(282, 31);
            this.TB_Thickness.TabIndex = 20;
            this.TB_Thickness.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 275);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 21);
            this.label9.TabIndex = 19;
            this.label9.Text = "电芯厚度：";
            // 
            // TB_KValue
            // 
            this.TB_KValue.Location = new System.Drawing.Point(229, 342);
            this.TB_KValue.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_KValue.Name = "TB_KValue";
            this.TB_KValue.Size = new System.Drawing.Size(282, 31);
            this.TB_KValue.TabIndex = 18;
            this.TB_KValue.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(55, 345);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 21);
            this.label8.TabIndex = 17;
            this.label8.Text = "电芯K值：";
            // 
            // TB_Internal
            // 
            this.TB_Internal.Location = new System.Drawing.Point(229, 207);
            this.TB_Internal.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Internal.Name = "TB_Internal";
            this.TB_Internal.Size = new System.Drawing.Size(282, 31);
            this.TB_Internal.TabIndex = 16;
            this.TB_Internal.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(44, 210);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 21);
            this.label7.TabIndex = 15;
            this.label7.Text = "电芯内阻：";
            // 
            // TB_Voltage
            // 
            this.TB_Voltage.Location = new System.Drawing.Point(229, 142);
            this.TB_Voltage.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_Voltage.Name = "TB_Voltage";
            this.TB_Voltage.Size = new System.Drawing.Size(282, 31);
            this.TB_Voltage.TabIndex = 14;
            this.TB_Voltage.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 145);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "电芯电压：";
            // 
            // TB_BatchCode
            // 
            this.TB_BatchCode.Enabled = false;
            this.TB_BatchCode.Location = new System.Drawing.Point(784, 345);
            this.TB_BatchCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_BatchCode.Name = "TB_BatchCode";
            this.TB_BatchCode.Size = new System.Drawing.Size(288, 31);
            this.TB_BatchCode.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(591, 353);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "生产批次：";
            // 
            // TB_ModelName
            // 
            this.TB_ModelName.Enabled = false;
            this.TB_ModelName.Location = new System.Drawing.Point(784, 278);
            this.TB_ModelName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_ModelName.Name = "TB_ModelName";
            this.TB_ModelName.Size = new System.Drawing.Size(288, 31);
            this.TB_ModelName.TabIndex = 10;
            this.TB_ModelName.TextChanged += new System.EventHandler(this.TB_ModelName_TextChanged);
            // 
            // TB_ProductName
            // 
            this.TB_ProductName.Enabled = false;
            this.TB_ProductName.Location = new System.Drawing.Point(784, 212);
            this.TB_ProductName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_ProductName.Name = "TB_ProductName";
            this.TB_ProductName.Size = new System.Drawing.Size(288, 31);
            this.TB_ProductName.TabIndex = 9;
            // 
            // CB_Production
            // 
            this.CB_Production.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Production.FormattingEnabled = true;
            this.CB_Production.Location = new System.Drawing.Point(784, 75);
            this.CB_Production.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_Production.Name = "CB_Production";
            this.CB_Production.Size = new System.Drawing.Size(288, 29);
            this.CB_Production.TabIndex = 8;
            this.CB_Production.SelectedIndexChanged += new System.EventHandler(this.CB_Production_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(591, 287);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "型号名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(591, 78);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "生产工单：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(591, 220);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "产品名称：";
            // 
            // TB_CellCode
            // 
            this.TB_CellCode.Location = new System.Drawing.Point(229, 72);
            this.TB_CellCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.TB_CellCode.Name = "TB_CellCode";
            this.TB_CellCode.Size = new System.Drawing.Size(282, 31);
            this.TB_CellCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 75);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "电芯条码：";
            // 
            // Ocv_Info_Details_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 595);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.Name = "Ocv_Info_Details_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电芯OCV详细信息";
            this.Load += new System.EventHandler(this.Ocv_Info_Details_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TB_CellCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_Production;
        private System.Windows.Forms.TextBox TB_ModelName;
        private System.Windows.Forms.TextBox TB_ProductName;
        private System.Windows.Forms.TextBox TB_BatchCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_Internal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TB_Voltage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_KValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TB_Thickness;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TB_Capacity;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TB_Gear;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox TB_WorkmanshipName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CB_Gear;
    }
}
