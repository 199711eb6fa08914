namespace CYTELIO
{
    partial class Main_form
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基础资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.规则编码设定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质检标准ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.物料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SOP看板设定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工艺信息设定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多语言文本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原始电芯ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电芯管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电池规格型号管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OCV分档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电芯OCV详细信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OCV合格率统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.成品产能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.模组电芯详情ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mp4上传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文档播放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SOP客户端电脑设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检验单打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.审批管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.功能流程绑定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.审批ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保养结果ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ESOP看板界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统ToolStripMenuItem,
            this.基础资料ToolStripMenuItem,
            this.电芯管理ToolStripMenuItem,
            this.SOPToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.审批管理ToolStripMenuItem,
            this.设备ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Text = "系统";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 基础资料ToolStripMenuItem
            // 
            this.基础资料ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.规则编码设定ToolStripMenuItem,
            this.编码器ToolStripMenuItem,
            this.质检标准ToolStripMenuItem,
            this.物料ToolStripMenuItem,
            this.SOP看板设定ToolStripMenuItem,
            this.工艺信息设定ToolStripMenuItem,
            this.多语言文本ToolStripMenuItem,
            this.原始电芯ToolStripMenuItem});
            this.基础资料ToolStripMenuItem.Name = "基础资料ToolStripMenuItem";
            this.基础资料ToolStripMenuItem.Text = "基础资料";
            // 
            // 规则编码设定ToolStripMenuItem
            // 
            this.规则编码设定ToolStripMenuItem.Name = "规则编码设定ToolStripMenuItem";
            this.规则编码设定ToolStripMenuItem.Text = "规则编码设定";
            this.规则编码设定ToolStripMenuItem.Click += new System.EventHandler(this.规则编码设定ToolStripMenuItem_Click);
            // 
            // 编码器ToolStripMenuItem
            // 
            this.编码器ToolStripMenuItem.Name = "编码器ToolStripMenuItem";
            this.编码器ToolStripMenuItem.Text = "编码器";
            this.编码器ToolStripMenuItem.Click += new System.EventHandler(this.编码器ToolStripMenuItem_Click);
            // 
            // 质检标准ToolStripMenuItem
            // 
            this.质检标准ToolStripMenuItem.Name = "质检标准ToolStripMenuItem";
            this.质检标准ToolStripMenuItem.Text = "质检标准";
            this.质检标准ToolStripMenuItem.Click += new System.EventHandler(this.质检标准ToolStripMenuItem_Click);
            // 
            // 物料ToolStripMenuItem
            // 
            this.物料ToolStripMenuItem.Name = "物料ToolStripMenuItem";
            this.物料ToolStripMenuItem.Text = "物料";
            this.物料ToolStripMenuItem.Click += new System.EventHandler(this.物料ToolStripMenuItem_Click);
            // 
            // SOP看板设定ToolStripMenuItem
            // 
            this.SOP看板设定ToolStripMenuItem.Name = "SOP看板设定ToolStripMenuItem";
            this.SOP看板设定ToolStripMenuItem.Text = "SOP看板设定";
            this.SOP看板设定ToolStripMenuItem.Click += new System.EventHandler(this.SOP看板设定ToolStripMenuItem_Click);
            // 
            // 工艺信息设定ToolStripMenuItem
            // 
            this.工艺信息设定ToolStripMenuItem.Name = "工艺信息设定ToolStripMenuItem";
            this.工艺信息设定ToolStripMenuItem.Text = "工艺信息设定";
            this.工艺信息设定ToolStripMenuItem.Click += new System.EventHandler(this.工艺信息设定ToolStripMenuItem_Click);
            // 
            // 多语言文本ToolStripMenuItem
            // 
            this.多语言文本ToolStripMenuItem.Name = "多语言文本ToolStripMenuItem";
            this.多语言文本ToolStripMenuItem.Text = "多语言文本";
            this.多语言文本ToolStripMenuItem.Click += new System.EventHandler(this.多语言文本ToolStripMenuItem_Click);
            // 
            // 原始电芯ToolStripMenuItem
            // 
            this.原始电芯ToolStripMenuItem.Name = "原始电芯ToolStripMenuItem";
            this.原始电芯ToolStripMenuItem.Text = "原始电芯";
            this.原始电芯ToolStripMenuItem.Click += new System.EventHandler(this.原始电芯ToolStripMenuItem_Click);
            // 
            // 电芯管理ToolStripMenuItem
            // 
            this.电芯管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.电池规格型号管理ToolStripMenuItem,
            this.OCV分档ToolStripMenuItem,
            this.电芯OCV详细信息ToolStripMenuItem,
            this.OCV合格率统计ToolStripMenuItem,
            this.成品产能ToolStripMenuItem,
            this.模组电芯详情ToolStripMenuItem});
            this.电芯管理ToolStripMenuItem.Name = "电芯管理ToolStripMenuItem";
            this.电芯管理ToolStripMenuItem.Text = "电芯管理";
            // 
            // 电池规格型号管理ToolStripMenuItem
            // 
            this.电池规格型号管理ToolStripMenuItem.Name = "电池规格型号管理ToolStripMenuItem";
            this.电池规格型号管理ToolStripMenuItem.Text = "电池规格型号管理";
            this.电池规格型号管理ToolStripMenuItem.Click += new System.EventHandler(this.电池规格型号管理ToolStripMenuItem_Click);
            // 
            // OCV分档ToolStripMenuItem
            // 
            this.OCV分档ToolStripMenuItem.Name = "OCV分档ToolStripMenuItem";
            this.OCV分档ToolStripMenuItem.Text = "OCV分档";
            this.OCV分档ToolStripMenuItem.Click += new System.EventHandler(this.OCV分档ToolStripMenuItem_Click);
            // 
            // 电芯OCV详细信息ToolStripMenuItem
            // 
            this.电芯OCV详细信息ToolStripMenuItem.Name = "电芯OCV详细信息ToolStripMenuItem";
            this.电芯OCV详细信息ToolStripMenuItem.Text = "电芯OCV详细信息";
            this.电芯OCV详细信息ToolStripMenuItem.Click += new System.EventHandler(this.电芯OCV详细信息ToolStripMenuItem_Click);
            // 
            // OCV合格率统计ToolStripMenuItem
            // 
            this.OCV合格率统计ToolStripMenuItem.Name = "OCV合格率统计ToolStripMenuItem";
            this.OCV合格率统计ToolStripMenuItem.Text = "OCV合格率统计";
            this.OCV合格率统计ToolStripMenuItem.Click += new System.EventHandler(this.OCV合格率统计ToolStripMenuItem_Click);
            // 
            // 成品产能ToolStripMenuItem
            // 
            this.成品产能ToolStripMenuItem.Name = "成品产能ToolStripMenuItem";
            this.成品产能ToolStripMenuItem.Text = "成品产能";
            this.成品产能ToolStripMenuItem.Click += new System.EventHandler(this.成品产能ToolStripMenuItem_Click);
            // 
            // 模组电芯详情ToolStripMenuItem
            // 
            this.模组电芯详情ToolStripMenuItem.Name = "模组电芯详情ToolStripMenuItem";
            this.模组电芯详情ToolStripMenuItem.Text = "模组电芯详情";
            this.模组电芯详情ToolStripMenuItem.Click += new System.EventHandler(this.模组电芯详情ToolStripMenuItem_Click);
            // 
            // SOPToolStripMenuItem
            // 
            this.SOPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mp4上传ToolStripMenuItem,
            this.文档播放ToolStripMenuItem,
            this.SOP客户端电脑设置ToolStripMenuItem,
            this.ESOP看板界面ToolStripMenuItem});
            this.SOPToolStripMenuItem.Name = "SOPToolStripMenuItem";
            this.SOPToolStripMenuItem.Text = "SOP";
            // 
            // mp4上传ToolStripMenuItem
            // 
            this.mp4上传ToolStripMenuItem.Name = "mp4上传ToolStripMenuItem";
            this.mp4上传ToolStripMenuItem.Text = "mp4上传";
            this.mp4上传ToolStripMenuItem.Click += new System.EventHandler(this.mp4上传ToolStripMenuItem_Click);
            // 
            // 文档播放ToolStripMenuItem
            // 
            this.文档播放ToolStripMenuItem.Name = "文档播放ToolStripMenuItem";
            this.文档播放ToolStripMenuItem.Text = "文档播放";
            this.文档播放ToolStripMenuItem.Click += new System.EventHandler(this.文档播放ToolStripMenuItem_Click);
            // 
            // SOP客户端电脑设置ToolStripMenuItem
            // 
            this.SOP客户端电脑设置ToolStripMenuItem.Name = "SOP客户端电脑设置ToolStripMenuItem";
            this.SOP客户端电脑设置ToolStripMenuItem.Text = "SOP客户端电脑设置";
            this.SOP客户端电脑设置ToolStripMenuItem.Click += new System.EventHandler(this.SOP客户端电脑设置ToolStripMenuItem_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.检验单打印ToolStripMenuItem});
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Text = "打印";
            // 
            // 检验单打印ToolStripMenuItem
            // 
            this.检验单打印ToolStripMenuItem.Name = "检验单打印ToolStripMenuItem";
            this.检验单打印ToolStripMenuItem.Text = "检验单打印";
            this.检验单打印ToolStripMenuItem.Click += new System.EventHandler(this.检验单打印ToolStripMenuItem_Click);
            // 审批管理ToolStripMenuItem
            // 
            this.审批管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.功能流程绑定ToolStripMenuItem,
            this.审批ToolStripMenuItem});
            this.审批管理ToolStripMenuItem.Name = "审批管理ToolStripMenuItem";
            this.审批管理ToolStripMenuItem.Text = "审批";
            // 
            // 功能流程绑定ToolStripMenuItem
            // 
            this.功能流程绑定ToolStripMenuItem.Name = "功能流程绑定ToolStripMenuItem";
            this.功能流程绑定ToolStripMenuItem.Text = "功能流程绑定";
            this.功能流程绑定ToolStripMenuItem.Click += new System.EventHandler(this.功能流程绑定ToolStripMenuItem_Click);
            // 
            // 审批ToolStripMenuItem
            // 
            this.审批ToolStripMenuItem.Name = "审批ToolStripMenuItem";
            this.审批ToolStripMenuItem.Text = "审批";
            this.审批ToolStripMenuItem.Click += new System.EventHandler(this.审批ToolStripMenuItem_Click);
            // 
            // 设备ToolStripMenuItem
            // 
            this.设备ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保养结果ToolStripMenuItem});
            this.设备ToolStripMenuItem.Name = "设备ToolStripMenuItem";
            this.设备ToolStripMenuItem.Text = "设备";
            // 
            // 保养结果ToolStripMenuItem
            // 
            this.保养结果ToolStripMenuItem.Name = "保养结果ToolStripMenuItem";
            this.保养结果ToolStripMenuItem.Text = "保养结果";
            this.保养结果ToolStripMenuItem.Click += new System.EventHandler(this.保养结果ToolStripMenuItem_Click);
            // ESOP看板界面ToolStripMenuItem
            // 
            this.ESOP看板界面ToolStripMenuItem.Name = "ESOP看板界面ToolStripMenuItem";
            this.ESOP看板界面ToolStripMenuItem.Text = "ESOP看板界面";
            this.ESOP看板界面ToolStripMenuItem.Click += new System.EventHandler(this.ESOP看板界面ToolStripMenuItem_Click);
            // 
            // Main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MES系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 基础资料ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 规则编码设定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编码器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质检标准ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 物料ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SOP看板设定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工艺信息设定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 多语言文本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原始电芯ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电芯管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电池规格型号管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OCV分档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电芯OCV详细信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OCV合格率统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 成品产能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 模组电芯详情ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mp4上传ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文档播放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SOP客户端电脑设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检验单打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 审批管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 功能流程绑定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 审批ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保养结果ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ESOP看板界面ToolStripMenuItem;
    }
}
