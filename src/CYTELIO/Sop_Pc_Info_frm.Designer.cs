using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    partial class Sop_Pc_Info_frm
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label LB_total;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_workshop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_pc_code;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_ip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTN_submit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改此项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除此项ToolStripMenuItem;
        private System.Windows.Forms.ComboBox CB_factory_line;
        private System.Windows.Forms.ToolStripMenuItem 绑定设置ToolStripMenuItem;
        private System.Windows.Forms.ComboBox CB_station;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Btn_Del;
        private System.Windows.Forms.Button button1;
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.Btn_Del = new System.Windows.Forms.Button();
            this.BTN_submit = new System.Windows.Forms.Button();
            this.CB_station = new System.Windows.Forms.ComboBox();
            this.CB_factory_line = new System.Windows.Forms.ComboBox();
            this.TB_ip = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_pc_code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CB_workshop = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LB_total = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.绑定设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.Btn_Del);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.CB_station);
            this.groupBox1.Controls.Add(this.CB_factory_line);
            this.groupBox1.Controls.Add(this.TB_ip);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TB_pc_code);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CB_workshop);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1391, 88);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(826, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 39);
            this.button1.TabIndex = 332;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // Btn_Del
            //
            this.Btn_Del.Location = new System.Drawing.Point(1116, 30);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(106, 39);
            this.Btn_Del.TabIndex = 15;
            this.Btn_Del.Text = "批量删除";
            this.Btn_Del.UseVisualStyleBackColor = true;
            this.Btn_Del.Click += new System.EventHandler(this.Btn_Del_Click);
            //
            // BTN_submit
            //
            this.BTN_submit.Location = new System.Drawing.Point(971, 31);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new System.Drawing.Size(106, 39);
            this.BTN_submit.TabIndex = 12;
            this.BTN_submit.Text = "新增";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new System.EventHandler(this.BTN_submit_Click);
            //
            // CB_station
            //
            this.CB_station.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_station.FormattingEnabled = true;
            this.CB_station.Location = new System.Drawing.Point(664, 59);
            this.CB_station.Name = "CB_station";
            this.CB_station.Size = new System.Drawing.Size(147, 20);
            this.CB_station.TabIndex = 331;
            //
            // CB_factory_line
            //
            this.CB_factory_line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_factory_line.FormattingEnabled = true;
            this.CB_factory_line.Location = new System.Drawing.Point(374, 28);
            this.CB_factory_line.Name = "CB_factory_line";
            this.CB_factory_line.Size = new System.Drawing.Size(147, 20);
            this.CB_factory_line.TabIndex = 331;
            //
            // TB_ip
            //
            this.TB_ip.Location = new System.Drawing.Point(374, 59);
            this.TB_ip.Name = "TB_ip";
            this.TB_ip.Size = new System.Drawing.Size(147, 21);
            this.TB_ip.TabIndex = 9;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "IP地址：";
            //
            // TB_pc_code
            //
            this.TB_pc_code.Location = new System.Drawing.Point(119, 59);
            this.TB_pc_code.Name = "TB_pc_code";
            this.TB_pc_code.Size = new System.Drawing.Size(147, 21);
            this.TB_pc_code.TabIndex = 7;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(542, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "工位编号：";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "电脑编号：";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "产线编号：";
            //
            // CB_workshop
            //
            this.CB_workshop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_workshop.FormattingEnabled = true;
            this.CB_workshop.Location = new System.Drawing.Point(119, 28);
            this.CB_workshop.Name = "CB_workshop";
            this.CB_workshop.Size = new System.Drawing.Size(147, 20);
            this.CB_workshop.TabIndex = 1;
            this.label1.AutoSize = true;
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "车间：";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.LB_total);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 606);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1391, 57);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            //
            // LB_total
            //
            this.LB_total.AutoSize = true;
            this.LB_total.Location = new System.Drawing.Point(22, 36);
            this.LB_total.Name = "LB_total";
            this.LB_total.Size = new System.Drawing.Size(53, 12);
            this.LB_total.TabIndex = 1;
            this.LB_total.Text = "LB_total";
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 88);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1391, 518);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "在列表中点击右键弹出操作菜单";
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1385, 498);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Tag = "0";
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.绑定设置ToolStripMenuItem,
            this.修改此项ToolStripMenuItem,
            this.删除此项ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            //
            // 绑定设置ToolStripMenuItem
            //
            this.绑定设置ToolStripMenuItem.Name = "绑定设置ToolStripMenuItem";
            this.绑定设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.绑定设置ToolStripMenuItem.Text = "配置端口参数";
            this.绑定设置ToolStripMenuItem.Click += new System.EventHandler(this.绑定设置ToolStripMenuItem_Click);
            //
            // 修改此项ToolStripMenuItem
            //
            this.修改此项ToolStripMenuItem.Name = "修改此项ToolStripMenuItem";
            this.修改此项ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改此项ToolStripMenuItem.Text = "修改此项";
            this.修改此项ToolStripMenuItem.Click += new System.EventHandler(this.修改此项ToolStripMenuItem_Click);
            //
            // 删除此项ToolStripMenuItem
            //
            this.删除此项ToolStripMenuItem.Name = "删除此项ToolStripMenuItem";
            this.删除此项ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除此项ToolStripMenuItem.Text = "删除此项";
            this.删除此项ToolStripMenuItem.Click += new System.EventHandler(this.删除此项ToolStripMenuItem_Click);
            //
            // Sop_Pc_Info_frm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1391, 663);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Sop_Pc_Info_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOP客户端电脑设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Sop_Pc_Info_frm_FormClosed);
            this.Load += new System.EventHandler(this.sop_pc_info_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
