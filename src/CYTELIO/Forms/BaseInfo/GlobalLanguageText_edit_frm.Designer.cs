namespace CYTELIO.Forms.BaseInfo
{
    partial class GlobalLanguageText_edit_frm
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
            this.Btn_Save = new System.Windows.Forms.Button();
            this.TB_LangKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_LangText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_LangCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Btn_Save);
            this.groupBox1.Controls.Add(this.TB_LangKey);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TB_LangText);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TB_LangCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(631, 262);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(474, 215);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(103, 35);
            this.Btn_Save.TabIndex = 12;
            this.Btn_Save.Text = "保存";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // TB_LangKey
            // 
            this.TB_LangKey.Location = new System.Drawing.Point(168, 68);
            this.TB_LangKey.Name = "TB_LangKey";
            this.TB_LangKey.Size = new System.Drawing.Size(409, 21);
            this.TB_LangKey.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Key值：";
            // 
            // TB_LangText
            // 
            this.TB_LangText.Location = new System.Drawing.Point(168, 109);
            this.TB_LangText.Name = "TB_LangText";
            this.TB_LangText.Size = new System.Drawing.Size(409, 21);
            this.TB_LangText.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 999;
            this.label2.Text = "显示值：";
            // 
            // TB_LangCode
            // 
            this.TB_LangCode.Location = new System.Drawing.Point(168, 31);
            this.TB_LangCode.Name = "TB_LangCode";
            this.TB_LangCode.Size = new System.Drawing.Size(161, 21);
            this.TB_LangCode.TabIndex = 1;
            this.TB_LangCode.Text = "en";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "语言编码：";
            // 
            // GlobalLanguageText_edit_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 262);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "GlobalLanguageText_edit_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多语言文本详情";
            this.Load += new System.EventHandler(this.GlobalLanguageText_edit_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TB_LangCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_LangKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_LangText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Btn_Save;
    }
}
