namespace CYTELIO
{
    partial class Product_Info_New_Details_frm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.T_NetWt = new System.Windows.Forms.NumericUpDown();
            this.CB_Unit = new System.Windows.Forms.ComboBox();
            this.Btn_Insert = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.DT_ValidDate = new System.Windows.Forms.DateTimePicker();
            this.T_PackageSpecification = new System.Windows.Forms.TextBox();
            this.CB_NetWtUnit = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.T_Remarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_ProductCatagory = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RB_YCL = new System.Windows.Forms.RadioButton();
            this.RB_BCP = new System.Windows.Forms.RadioButton();
            this.RB_CY = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.T_Specification = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.T_ProductName = new System.Windows.Forms.TextBox();
            this.C_IsCode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.T_ProductCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_NetWt)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.T_NetWt);
            this.groupBox1.Controls.Add(this.CB_Unit);
            this.groupBox1.Controls.Add(this.Btn_Insert);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.DT_ValidDate);
            this.groupBox1.Controls.Add(this.T_PackageSpecification);
            this.groupBox1.Controls.Add(this.CB_NetWtUnit);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.T_Remarks);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CB_ProductCatagory);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.RB_YCL);
            this.groupBox1.Controls.Add(this.RB_BCP);
            this.groupBox1.Controls.Add(this.RB_CY);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.T_Specification);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.T_ProductName);
            this.groupBox1.Controls.Add(this.C_IsCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.T_ProductCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(1476, 717);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // T_NetWt
            // 
            this.T_NetWt.Location = new System.Drawing.Point(261, 452);
            this.T_NetWt.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_NetWt.Name = "T_NetWt";
            this.T_NetWt.Size = new System.Drawing.Size(440, 31);
            this.T_NetWt.TabIndex = 28;
            // 
            // CB_Unit
            // 
            this.CB_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Unit.FormattingEnabled = true;
            this.CB_Unit.Location = new System.Drawing.Point(261, 246);
            this.CB_Unit.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_Unit.Name = "CB_Unit";
            this.CB_Unit.Size = new System.Drawing.Size(440, 29);
            this.CB_Unit.TabIndex = 27;
            // 
            // Btn_Insert
            // 
            this.Btn_Insert.Location = new System.Drawing.Point(1190, 619);
            this.Btn_Insert.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Btn_Insert.Name = "Btn_Insert";
            this.Btn_Insert.Size = new System.Drawing.Size(229, 61);
            this.Btn_Insert.TabIndex = 26;
            this.Btn_Insert.Text = "添加";
            this.Btn_Insert.UseVisualStyleBackColor = true;
            this.Btn_Insert.Click += new System.EventHandler(this.Btn_Insert_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(48, 659);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 21);
            this.label11.TabIndex = 25;
            this.label11.Text = "包装规格：";
            // 
            // DT_ValidDate
            // 
            this.DT_ValidDate.Location = new System.Drawing.Point(263, 587);
            this.DT_ValidDate.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.DT_ValidDate.Name = "DT_ValidDate";
            this.DT_ValidDate.Size = new System.Drawing.Size(437, 31);
            this.DT_ValidDate.TabIndex = 24;
            // 
            // T_PackageSpecification
            // 
            this.T_PackageSpecification.Location = new System.Drawing.Point(263, 654);
            this.T_PackageSpecification.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_PackageSpecification.Name = "T_PackageSpecification";
            this.T_PackageSpecification.Size = new System.Drawing.Size(437, 31);
            this.T_PackageSpecification.TabIndex = 23;
            // 
            // CB_NetWtUnit
            // 
            this.CB_NetWtUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_NetWtUnit.FormattingEnabled = true;
            this.CB_NetWtUnit.Items.AddRange(new object[] {
            "克",
            "千克"});
            this.CB_NetWtUnit.Location = new System.Drawing.Point(263, 520);
            this.CB_NetWtUnit.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_NetWtUnit.Name = "CB_NetWtUnit";
            this.CB_NetWtUnit.Size = new System.Drawing.Size(437, 29);
            this.CB_NetWtUnit.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(69, 592);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 21);
            this.label10.TabIndex = 21;
            this.label10.Text = "有效期：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 524);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 21);
            this.label9.TabIndex = 19;
            this.label9.Text = "净含量单位：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(69, 457);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 21);
            this.label8.TabIndex = 17;
            this.label8.Text = "净含量：";
            // 
            // T_Remarks
            // 
            this.T_Remarks.Location = new System.Drawing.Point(916, 307);
            this.T_Remarks.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_Remarks.Multiline = true;
            this.T_Remarks.Name = "T_Remarks";
            this.T_Remarks.Size = new System.Drawing.Size(503, 260);
            this.T_Remarks.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(831, 310);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 21);
            this.label7.TabIndex = 15;
            this.label7.Text = "备注：";
            // 
            // CB_ProductCatagory
            // 
            this.CB_ProductCatagory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ProductCatagory.FormattingEnabled = true;
            this.CB_ProductCatagory.Location = new System.Drawing.Point(261, 314);
            this.CB_ProductCatagory.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.CB_ProductCatagory.Name = "CB_ProductCatagory";
            this.CB_ProductCatagory.Size = new System.Drawing.Size(440, 29);
            this.CB_ProductCatagory.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 318);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "物料类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 250);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "计量单位：";
            // 
            // RB_YCL
            // 
            this.RB_YCL.AutoSize = true;
            this.RB_YCL.Location = new System.Drawing.Point(264, 179);
            this.RB_YCL.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.RB_YCL.Name = "RB_YCL";
            this.RB_YCL.Size = new System.Drawing.Size(98, 25);
            this.RB_YCL.TabIndex = 10;
            this.RB_YCL.Text = "原材料";
            this.RB_YCL.UseVisualStyleBackColor = true;
            this.RB_YCL.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // RB_BCP
            // 
            this.RB_BCP.AutoSize = true;
            this.RB_BCP.Location = new System.Drawing.Point(806, 179);
            this.RB_BCP.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.RB_BCP.Name = "RB_BCP";
            this.RB_BCP.Size = new System.Drawing.Size(98, 25);
            this.RB_BCP.TabIndex = 9;
            this.RB_BCP.Text = "半成品";
            this.RB_BCP.UseVisualStyleBackColor = true;
            this.RB_BCP.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // RB_CY
            // 
            this.RB_CY.AutoSize = true;
            this.RB_CY.Location = new System.Drawing.Point(542, 179);
            this.RB_CY.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.RB_CY.Name = "RB_CY";
            this.RB_CY.Size = new System.Drawing.Size(77, 25);
            this.RB_CY.TabIndex = 8;
            this.RB_CY.Text = "成品";
            this.RB_CY.UseVisualStyleBackColor = true;
            this.RB_CY.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 181);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "物料种类：";
            // 
            // T_Specification
            // 
            this.T_Specification.Location = new System.Drawing.Point(261, 107);
            this.T_Specification.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_Specification.Name = "T_Specification";
            this.T_Specification.Size = new System.Drawing.Size(440, 31);
            this.T_Specification.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 112);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "规格型号：";
            // 
            // T_ProductName
            // 
            this.T_ProductName.Location = new System.Drawing.Point(261, 382);
            this.T_ProductName.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_ProductName.Name = "T_ProductName";
            this.T_ProductName.Size = new System.Drawing.Size(440, 31);
            this.T_ProductName.TabIndex = 4;
            // 
            // C_IsCode
            // 
            this.C_IsCode.AutoSize = true;
            this.C_IsCode.Location = new System.Drawing.Point(806, 42);
            this.C_IsCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.C_IsCode.Name = "C_IsCode";
            this.C_IsCode.Size = new System.Drawing.Size(162, 25);
            this.C_IsCode.TabIndex = 3;
            this.C_IsCode.Text = "是否生成编码";
            this.C_IsCode.UseVisualStyleBackColor = true;
            this.C_IsCode.CheckedChanged += new System.EventHandler(this.C_IsCode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 387);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "物料名称：";
            // 
            // T_ProductCode
            // 
            this.T_ProductCode.Location = new System.Drawing.Point(261, 39);
            this.T_ProductCode.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.T_ProductCode.Name = "T_ProductCode";
            this.T_ProductCode.Size = new System.Drawing.Size(440, 31);
            this.T_ProductCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "物料编码：";
            // 
            // Product_Info_New_Details_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1507, 751);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.Name = "Product_Info_New_Details_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加物料";
            this.Load += new System.EventHandler(this.Product_Info_New_Details_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_NetWt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox C_IsCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox T_ProductCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox T_ProductName;
        private System.Windows.Forms.TextBox T_Specification;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton RB_YCL;
        private System.Windows.Forms.RadioButton RB_BCP;
        private System.Windows.Forms.RadioButton RB_CY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox T_Remarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_ProductCatagory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker DT_ValidDate;
        private System.Windows.Forms.TextBox T_PackageSpecification;
        private System.Windows.Forms.ComboBox CB_NetWtUnit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button Btn_Insert;
        private System.Windows.Forms.ComboBox CB_Unit;
        private System.Windows.Forms.NumericUpDown T_NetWt;
    }
}
