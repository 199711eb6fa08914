namespace CYTELIO
{
    partial class DevicePlanResultDetail_frm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.T_ResultMemo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_Result = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.T_PlanExecutor = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.T_PlanCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.T_PlanName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.tabControl_Result = new System.Windows.Forms.TabControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.T_ResultMemo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CB_Result);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.T_PlanExecutor);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.T_PlanCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.T_PlanName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(1049, 92);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // T_ResultMemo
            // 
            this.T_ResultMemo.Location = new System.Drawing.Point(431, 56);
            this.T_ResultMemo.Name = "T_ResultMemo";
            this.T_ResultMemo.Size = new System.Drawing.Size(430, 21);
            this.T_ResultMemo.TabIndex = 57;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 56;
            this.label4.Text = "结果备注:";
            // 
            // CB_Result
            // 
            this.CB_Result.FormattingEnabled = true;
            this.CB_Result.Location = new System.Drawing.Point(126, 56);
            this.CB_Result.Name = "CB_Result";
            this.CB_Result.Size = new System.Drawing.Size(159, 20);
            this.CB_Result.TabIndex = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 54;
            this.label1.Text = "执行结果:";
            // 
            // T_PlanExecutor
            // 
            this.T_PlanExecutor.Enabled = false;
            this.T_PlanExecutor.Location = new System.Drawing.Point(702, 29);
            this.T_PlanExecutor.Name = "T_PlanExecutor";
            this.T_PlanExecutor.Size = new System.Drawing.Size(159, 21);
            this.T_PlanExecutor.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(596, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 46;
            this.label5.Text = "执行人:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "结果编号:";
            // 
            // T_PlanCode
            // 
            this.T_PlanCode.Enabled = false;
            this.T_PlanCode.Location = new System.Drawing.Point(126, 23);
            this.T_PlanCode.Name = "T_PlanCode";
            this.T_PlanCode.Size = new System.Drawing.Size(159, 21);
            this.T_PlanCode.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "结果名称:";
            // 
            // T_PlanName
            // 
            this.T_PlanName.Enabled = false;
            this.T_PlanName.Location = new System.Drawing.Point(431, 26);
            this.T_PlanName.Name = "T_PlanName";
            this.T_PlanName.Size = new System.Drawing.Size(159, 21);
            this.T_PlanName.TabIndex = 30;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl_Result);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 92);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(1049, 455);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "结果明细信息";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_confirm);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 547);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(1049, 59);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // btn_confirm
            // 
            this.btn_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_confirm.Location = new System.Drawing.Point(946, 15);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(81, 32);
            this.btn_confirm.TabIndex = 15;
            this.btn_confirm.Text = "保存";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // tabControl_Result
            // 
            this.tabControl_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Result.Location = new System.Drawing.Point(2, 16);
            this.tabControl_Result.Name = "tabControl_Result";
            this.tabControl_Result.SelectedIndex = 0;
            this.tabControl_Result.Size = new System.Drawing.Size(1045, 437);
            this.tabControl_Result.TabIndex = 0;
            // 
            // DevicePlanResultDetail_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 606);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "DevicePlanResultDetail_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结果详情";
            this.Load += new System.EventHandler(this.DevicePlanResultDetail_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox T_PlanCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox T_PlanName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox T_PlanExecutor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_Result;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox T_ResultMemo;
        private System.Windows.Forms.TabControl tabControl_Result;
    }
}
