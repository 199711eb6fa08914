namespace CYTELIO
{
    partial class Tips_frm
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
            this.label1 = new System.Windows.Forms.Label();
            this.TB_key = new System.Windows.Forms.TextBox();
            this.BTN_active = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "激活码：";
            // 
            // TB_key
            // 
            this.TB_key.Location = new System.Drawing.Point(80, 20);
            this.TB_key.Name = "TB_key";
            this.TB_key.Size = new System.Drawing.Size(300, 21);
            this.TB_key.TabIndex = 1;
            // 
            // BTN_active
            // 
            this.BTN_active.Location = new System.Drawing.Point(305, 56);
            this.BTN_active.Name = "BTN_active";
            this.BTN_active.Size = new System.Drawing.Size(75, 25);
            this.BTN_active.TabIndex = 2;
            this.BTN_active.Text = "激活";
            this.BTN_active.UseVisualStyleBackColor = true;
            this.BTN_active.Click += new System.EventHandler(this.BTN_active_Click);
            // 
            // Tips_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_key);
            this.Controls.Add(this.BTN_active);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tips_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统激活";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Tips_frm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_key;
        private System.Windows.Forms.Button BTN_active;
    }
}
