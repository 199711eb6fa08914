namespace CYTELIO.Forms.Workflow
{
    partial class Approval_frm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpContainer = new System.Windows.Forms.TableLayoutPanel();
            this.gboxApprovalInfo = new System.Windows.Forms.GroupBox();
            this.pApproveResult = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApprove = new System.Windows.Forms.Button();
            this.labApproveRemark = new System.Windows.Forms.Label();
            this.txtApproveRemark = new System.Windows.Forms.TextBox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.gboxApprovalHistory = new System.Windows.Forms.GroupBox();
            this.dgvApprovalHistory = new System.Windows.Forms.DataGridView();
            this.tlpContainer.SuspendLayout();
            this.gboxApprovalInfo.SuspendLayout();
            this.gboxApprovalHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApprovalHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpContainer
            // 
            this.tlpContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContainer.ColumnCount = 2;
            this.tlpContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpContainer.Controls.Add(this.gboxApprovalInfo, 0, 1);
            this.tlpContainer.Controls.Add(this.panelContainer, 0, 0);
            this.tlpContainer.Controls.Add(this.gboxApprovalHistory, 1, 0);
            this.tlpContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpContainer.Name = "tlpContainer";
            this.tlpContainer.RowCount = 2;
            this.tlpContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpContainer.Size = new System.Drawing.Size(980, 450);
            this.tlpContainer.TabIndex = 0;
            // 
            // gboxApprovalInfo
            // 
            this.gboxApprovalInfo.Controls.Add(this.pApproveResult);
            this.gboxApprovalInfo.Controls.Add(this.label1);
            this.gboxApprovalInfo.Controls.Add(this.btnApprove);
            this.gboxApprovalInfo.Controls.Add(this.labApproveRemark);
            this.gboxApprovalInfo.Controls.Add(this.txtApproveRemark);
            this.gboxApprovalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboxApprovalInfo.Location = new System.Drawing.Point(0, 333);
            this.gboxApprovalInfo.Margin = new System.Windows.Forms.Padding(0, 3, 14, 0);
            this.gboxApprovalInfo.Name = "gboxApprovalInfo";
            this.gboxApprovalInfo.Padding = new System.Windows.Forms.Padding(0);
            this.gboxApprovalInfo.Size = new System.Drawing.Size(766, 117);
            this.gboxApprovalInfo.TabIndex = 0;
            this.gboxApprovalInfo.TabStop = false;
            this.gboxApprovalInfo.Text = "审批信息";
            // 
            // pApproveResult
            // 
            this.pApproveResult.Location = new System.Drawing.Point(125, 26);
            this.pApproveResult.Name = "pApproveResult";
            this.pApproveResult.Size = new System.Drawing.Size(505, 28);
            this.pApproveResult.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "审批结果：";
            // 
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(660, 49);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(75, 30);
            this.btnApprove.TabIndex = 4;
            this.btnApprove.Text = "审批";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // labApproveRemark
            // 
            this.labApproveRemark.AutoSize = true;
            this.labApproveRemark.Location = new System.Drawing.Point(22, 61);
            this.labApproveRemark.Name = "labApproveRemark";
            this.labApproveRemark.Size = new System.Drawing.Size(65, 12);
            this.labApproveRemark.TabIndex = 3;
            this.labApproveRemark.Text = "审批说明：";
            // 
            // txtApproveRemark
            // 
            this.txtApproveRemark.Location = new System.Drawing.Point(125, 61);
            this.txtApproveRemark.Multiline = true;
            this.txtApproveRemark.Name = "txtApproveRemark";
            this.txtApproveRemark.Size = new System.Drawing.Size(505, 44);
            this.txtApproveRemark.TabIndex = 2;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.Location = new System.Drawing.Point(0, 3);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(780, 327);
            this.panelContainer.TabIndex = 1;
            // 
            // gboxApprovalHistory
            // 
            this.gboxApprovalHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxApprovalHistory.Controls.Add(this.dgvApprovalHistory);
            this.gboxApprovalHistory.Location = new System.Drawing.Point(780, 3);
            this.gboxApprovalHistory.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.gboxApprovalHistory.Name = "gboxApprovalHistory";
            this.gboxApprovalHistory.Padding = new System.Windows.Forms.Padding(0);
            this.tlpContainer.SetRowSpan(this.gboxApprovalHistory, 2);
            this.gboxApprovalHistory.Size = new System.Drawing.Size(200, 447);
            this.gboxApprovalHistory.TabIndex = 2;
            this.gboxApprovalHistory.TabStop = false;
            this.gboxApprovalHistory.Text = "审批历史";
            // 
            // dgvApprovalHistory
            // 
            this.dgvApprovalHistory.AllowUserToAddRows = false;
            this.dgvApprovalHistory.AllowUserToDeleteRows = false;
            this.dgvApprovalHistory.AllowUserToOrderColumns = true;
            this.dgvApprovalHistory.AllowUserToResizeColumns = false;
            this.dgvApprovalHistory.AllowUserToResizeRows = false;
            this.dgvApprovalHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvApprovalHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvApprovalHistory.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvApprovalHistory.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvApprovalHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvApprovalHistory.Location = new System.Drawing.Point(0, 14);
            this.dgvApprovalHistory.Name = "dgvApprovalHistory";
            this.dgvApprovalHistory.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvApprovalHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvApprovalHistory.RowHeadersVisible = false;
            this.dgvApprovalHistory.RowTemplate.Height = 23;
            this.dgvApprovalHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvApprovalHistory.Size = new System.Drawing.Size(200, 433);
            this.dgvApprovalHistory.TabIndex = 0;
            this.dgvApprovalHistory.SelectionChanged += new System.EventHandler(this.dgvApprovalHistory_SelectionChanged);
            // 
            // Approval_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 450);
            this.Controls.Add(this.tlpContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Approval_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "审批";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Approval_frm_FormClosed);
            this.Load += new System.EventHandler(this.Approval_frm_Load);
            this.tlpContainer.ResumeLayout(false);
            this.gboxApprovalInfo.ResumeLayout(false);
            this.gboxApprovalInfo.PerformLayout();
            this.gboxApprovalHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvApprovalHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpContainer;
        private System.Windows.Forms.GroupBox gboxApprovalInfo;
        private System.Windows.Forms.Label labApproveRemark;
        private System.Windows.Forms.TextBox txtApproveRemark;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.GroupBox gboxApprovalHistory;
        private System.Windows.Forms.DataGridView dgvApprovalHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pApproveResult;
    }
}
