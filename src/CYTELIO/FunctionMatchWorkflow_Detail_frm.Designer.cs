namespace CYTELIO
{
    partial class FunctionMatchWorkflow_Detail_frm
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
            this.cboFunction = new MyComboBox();
            this.cboWorkflow = new MyComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labFunctionCode = new System.Windows.Forms.Label();
            this.labWorkflowCode = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboFunction
            // 
            this.cboFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new System.Drawing.Point(118, 27);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new System.Drawing.Size(131, 20);
            this.cboFunction.TabIndex = 0;
            this.cboFunction.Tag = 9999;
            this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.CboFunction_SelectedIndexChanged);
            // 
            // cboWorkflow
            // 
            this.cboWorkflow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkflow.FormattingEnabled = true;
            this.cboWorkflow.Location = new System.Drawing.Point(118, 66);
            this.cboWorkflow.Name = "cboWorkflow";
            this.cboWorkflow.Size = new System.Drawing.Size(131, 20);
            this.cboWorkflow.TabIndex = 1;
            this.cboWorkflow.Tag = 9999;
            this.cboWorkflow.SelectedIndexChanged += new System.EventHandler(this.CboWorkflow_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "功能名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "流程名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(286, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "功能编码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(286, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "流程编码：";
            // 
            // labFunctionCode
            // 
            this.labFunctionCode.AutoSize = true;
            this.labFunctionCode.Location = new System.Drawing.Point(373, 30);
            this.labFunctionCode.Name = "labFunctionCode";
            this.labFunctionCode.Size = new System.Drawing.Size(0, 12);
            this.labFunctionCode.TabIndex = 6;
            // 
            // labWorkflowCode
            // 
            this.labWorkflowCode.AutoSize = true;
            this.labWorkflowCode.Location = new System.Drawing.Point(373, 69);
            this.labWorkflowCode.Name = "labWorkflowCode";
            this.labWorkflowCode.Size = new System.Drawing.Size(0, 12);
            this.labWorkflowCode.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(375, 107);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // FunctionMatchWorkflow_Detail_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 149);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labWorkflowCode);
            this.Controls.Add(this.labFunctionCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboWorkflow);
            this.Controls.Add(this.cboFunction);
            this.MaximizeBox = false;
            this.Name = "FunctionMatchWorkflow_Detail_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "功能流程绑定";
            this.Load += new System.EventHandler(this.FunctionMatchWorkflow_Detail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyComboBox cboFunction;
        private MyComboBox cboWorkflow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labFunctionCode;
        private System.Windows.Forms.Label labWorkflowCode;
        private System.Windows.Forms.Button btnSave;
    }
}
