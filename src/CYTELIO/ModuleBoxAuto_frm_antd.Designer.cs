using AntdUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using MenuItem = AntdUI.MenuItem;
using Timer = System.Timers.Timer;

namespace CYTELIO
{
    public partial class ModuleBoxAuto_frm_antd : _public_Form
    {
        /// <summary>
        /// Designer-generated layout; layouts stay suspended until every child is added, so
        /// splitters and grid spans are computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            webBrowser1 = new System.Windows.Forms.WebBrowser();
            LB_TYPES = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            nGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            table_right_top = new AntdUI.Table();
            collapse_left = new AntdUI.Collapse();
            collapse_UserInfo = new AntdUI.CollapseItem();
            gridPanel1 = new AntdUI.GridPanel();
            LB_DEP_NAME = new AntdUI.Label();
            label10 = new AntdUI.Label();
            LB_SNO = new AntdUI.Label();
            label8 = new AntdUI.Label();
            LB_REAL_NAME = new AntdUI.Label();
            label3 = new AntdUI.Label();
            LB_ACCOUNT = new AntdUI.Label();
            label4 = new AntdUI.Label();
            collapse_ProcutionInfo = new AntdUI.CollapseItem();
            gridPanel2 = new AntdUI.GridPanel();
            LB_WorkmanshipVersion = new AntdUI.Label();
            LB_WorkmanshipCode = new AntdUI.Label();
            label23 = new AntdUI.Label();
            LB_Production_Time = new AntdUI.Label();
            label21 = new AntdUI.Label();
            LB_Production_Qty = new AntdUI.Label();
            label19 = new AntdUI.Label();
            LB_ModelCode = new AntdUI.Label();
            LB_ModelName = new AntdUI.Label();
            label5 = new AntdUI.Label();
            LB_ProductCode = new AntdUI.Label();
            LB_ProductName = new AntdUI.Label();
            label7 = new AntdUI.Label();
            LB_ProductionPlan_Code = new AntdUI.Label();
            label9 = new AntdUI.Label();
            LB_BatchCode = new AntdUI.Label();
            label11 = new AntdUI.Label();
            LB_Production_Code = new AntdUI.Label();
            label13 = new AntdUI.Label();
            collapse_ProductCount = new AntdUI.CollapseItem();
            gridPanel3 = new AntdUI.GridPanel();
            L_Average = new AntdUI.Label();
            label20 = new AntdUI.Label();
            L_ScanNum = new AntdUI.Label();
            label24 = new AntdUI.Label();
            collapse_Operator = new AntdUI.CollapseItem();
            textPanel = new AntdUI.GridPanel();
            btn_confirm = new AntdUI.Button();
            label2 = new AntdUI.Label();
            collapse2 = new AntdUI.Collapse();
            LB_Pass = new System.Windows.Forms.Label();
            BTN_info = new AntdUI.Button();
            splitter_main = new AntdUI.Splitter();
            splitter_bottom = new AntdUI.Splitter();
            infoLogControlVerAntd1 = new InfoLogControlVerAntd();
            contextMenuStrip1.SuspendLayout();
            collapse_left.SuspendLayout();
            collapse_UserInfo.SuspendLayout();
            gridPanel1.SuspendLayout();
            collapse_ProcutionInfo.SuspendLayout();
            gridPanel2.SuspendLayout();
            collapse_ProductCount.SuspendLayout();
            gridPanel3.SuspendLayout();
            collapse_Operator.SuspendLayout();
            textPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitter_main)).BeginInit();
            splitter_main.Panel1.SuspendLayout();
            splitter_main.Panel2.SuspendLayout();
            splitter_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitter_bottom)).BeginInit();
            splitter_bottom.Panel1.SuspendLayout();
            splitter_bottom.Panel2.SuspendLayout();
            splitter_bottom.SuspendLayout();
            SuspendLayout();
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new System.Drawing.Size(1018, 563);
            webBrowser1.TabIndex = 9;
            webBrowser1.DocumentCompleted += this.webBrowser1_DocumentCompleted;
            // 
            // LB_TYPES
            // 
            LB_TYPES.AutoSize = true;
            LB_TYPES.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            LB_TYPES.Location = new System.Drawing.Point(176, 10);
            LB_TYPES.Name = "LB_TYPES";
            LB_TYPES.Size = new System.Drawing.Size(167, 30);
            LB_TYPES.TabIndex = 23;
            LB_TYPES.Text = "工序名称:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new System.Drawing.Point(3, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(167, 30);
            label1.TabIndex = 20;
            label1.Text = "工序名称:";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { nGToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(161, 36);
            // 
            // nGToolStripMenuItem
            // 
            nGToolStripMenuItem.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F);
            nGToolStripMenuItem.Name = "nGToolStripMenuItem";
            nGToolStripMenuItem.Size = new System.Drawing.Size(160, 32);
            nGToolStripMenuItem.Text = "判定不良";
            nGToolStripMenuItem.Click += this.nGToolStripMenuItem_Click;
            // 
            // table_right_top
            // 
            table_right_top.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            table_right_top.BorderColor = System.Drawing.Color.White;
            table_right_top.Bordered = true;
            table_right_top.ColumnBack = System.Drawing.SystemColors.GradientActiveCaption;
            table_right_top.DefaultExpand = true;
            table_right_top.Dock = System.Windows.Forms.DockStyle.Fill;
            table_right_top.Font = new System.Drawing.Font("宋体", 15F);
            table_right_top.Location = new System.Drawing.Point(0, 0);
            table_right_top.Name = "table_right_top";
            table_right_top.Size = new System.Drawing.Size(1018, 177);
            table_right_top.TabIndex = 24;
            table_right_top.Tag = "999";
            table_right_top.CellClick += this.table_right_top_CellClick;
            // 
            // collapse_left
            // 
            collapse_left.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            collapse_left.ContentPadding = new System.Drawing.Size(0, 0);
            collapse_left.Cursor = System.Windows.Forms.Cursors.Hand;
            collapse_left.Dock = System.Windows.Forms.DockStyle.Left;
            collapse_left.HeaderBg = System.Drawing.SystemColors.GradientActiveCaption;
            collapse_left.HeaderPadding = new System.Drawing.Size(0, 12);
            collapse_left.Items.Add(collapse_UserInfo);
            collapse_left.Items.Add(collapse_ProcutionInfo);
            collapse_left.Items.Add(collapse_ProductCount);
            collapse_left.Items.Add(collapse_Operator);
            collapse_left.Location = new System.Drawing.Point(0, 0);
            collapse_left.Name = "collapse_left";
            collapse_left.Size = new System.Drawing.Size(352, 752);
            collapse_left.TabIndex = 25;
            // 
            // collapse_UserInfo
            // 
            collapse_UserInfo.BackColor = System.Drawing.Color.Transparent;
            collapse_UserInfo.Controls.Add(gridPanel1);
            collapse_UserInfo.Expand = true;
            collapse_UserInfo.Location = new System.Drawing.Point(3, 43);
            collapse_UserInfo.Margin = new System.Windows.Forms.Padding(0);
            collapse_UserInfo.Name = "collapse_UserInfo";
            collapse_UserInfo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            collapse_UserInfo.Size = new System.Drawing.Size(346, 94);
            collapse_UserInfo.TabIndex = 1;
            collapse_UserInfo.Text = "用户信息";
            // 
            // gridPanel1
            // 
            gridPanel1.BackColor = System.Drawing.Color.Transparent;
            gridPanel1.Controls.Add(LB_DEP_NAME);
            gridPanel1.Controls.Add(label10);
            gridPanel1.Controls.Add(LB_SNO);
            gridPanel1.Controls.Add(label8);
            gridPanel1.Controls.Add(LB_REAL_NAME);
            gridPanel1.Controls.Add(label3);
            gridPanel1.Controls.Add(LB_ACCOUNT);
            gridPanel1.Controls.Add(label4);
            gridPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPanel1.Location = new System.Drawing.Point(20, 0);
            gridPanel1.Name = "gridPanel1";
            gridPanel1.Size = new System.Drawing.Size(326, 94);
            gridPanel1.Span = "50% 50%;50% 50%;50% 50%;50% 50%;\r\n";
            gridPanel1.TabIndex = 14;
            gridPanel1.Text = "gridPanel1";
            // 
            // LB_DEP_NAME
            // 
            LB_DEP_NAME.Location = new System.Drawing.Point(166, 72);
            LB_DEP_NAME.Name = "LB_DEP_NAME";
            LB_DEP_NAME.Size = new System.Drawing.Size(157, 17);
            LB_DEP_NAME.TabIndex = 7;
            LB_DEP_NAME.Text = "生产部";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(3, 72);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(157, 17);
            label10.TabIndex = 6;
            label10.Text = "部    门:";
            // 
            // LB_SNO
            // 
            LB_SNO.Location = new System.Drawing.Point(166, 49);
            LB_SNO.Name = "LB_SNO";
            LB_SNO.Size = new System.Drawing.Size(157, 17);
            LB_SNO.TabIndex = 5;
            LB_SNO.Text = "S0001";
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(3, 49);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(157, 17);
            label8.TabIndex = 4;
            label8.Text = "工    号:";
            // 
            // LB_REAL_NAME
            // 
            LB_REAL_NAME.Location = new System.Drawing.Point(166, 26);
            LB_REAL_NAME.Name = "LB_REAL_NAME";
            LB_REAL_NAME.Size = new System.Drawing.Size(157, 17);
            LB_REAL_NAME.TabIndex = 3;
            LB_REAL_NAME.Text = "S0001";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(3, 26);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(157, 17);
            label3.TabIndex = 2;
            label3.Text = "姓    名:";
            // 
            // LB_ACCOUNT
            // 
            LB_ACCOUNT.Location = new System.Drawing.Point(166, 3);
            LB_ACCOUNT.Name = "LB_ACCOUNT";
            LB_ACCOUNT.Size = new System.Drawing.Size(157, 17);
            LB_ACCOUNT.TabIndex = 1;
            LB_ACCOUNT.Text = "ADMIN";
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(3, 3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(157, 17);
            label4.TabIndex = 0;
            label4.Text = "用 户 名:";
            // 
            // collapse_ProcutionInfo
            // 
            collapse_ProcutionInfo.Controls.Add(gridPanel2);
            collapse_ProcutionInfo.Expand = true;
            collapse_ProcutionInfo.Location = new System.Drawing.Point(3, 177);
            collapse_ProcutionInfo.Name = "collapse_ProcutionInfo";
            collapse_ProcutionInfo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            collapse_ProcutionInfo.Size = new System.Drawing.Size(346, 258);
            collapse_ProcutionInfo.TabIndex = 2;
            collapse_ProcutionInfo.Text = "工单信息";
            // 
            // gridPanel2
            // 
            gridPanel2.Controls.Add(LB_WorkmanshipVersion);
            gridPanel2.Controls.Add(LB_WorkmanshipCode);
            gridPanel2.Controls.Add(label23);
            gridPanel2.Controls.Add(LB_Production_Time);
            gridPanel2.Controls.Add(label21);
            gridPanel2.Controls.Add(LB_Production_Qty);
            gridPanel2.Controls.Add(label19);
            gridPanel2.Controls.Add(LB_ModelCode);
            gridPanel2.Controls.Add(LB_ModelName);
            gridPanel2.Controls.Add(label5);
            gridPanel2.Controls.Add(LB_ProductCode);
            gridPanel2.Controls.Add(LB_ProductName);
            gridPanel2.Controls.Add(label7);
            gridPanel2.Controls.Add(LB_ProductionPlan_Code);
            gridPanel2.Controls.Add(label9);
            gridPanel2.Controls.Add(LB_BatchCode);
            gridPanel2.Controls.Add(label11);
            gridPanel2.Controls.Add(LB_Production_Code);
            gridPanel2.Controls.Add(label13);
            gridPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPanel2.Location = new System.Drawing.Point(20, 0);
            gridPanel2.Name = "gridPanel2";
            gridPanel2.Size = new System.Drawing.Size(326, 258);
            gridPanel2.Span = "50% 50%;50% 50%;50% 50%;50% 25% 25%;50% 25% 25%;50% 50%;50% 50%;50% 40% 10%;\r\n\r\n\r\n\r\n";
            gridPanel2.TabIndex = 26;
            gridPanel2.Text = "gridPanel2";
            // 
            // LB_WorkmanshipVersion
            // 
            LB_WorkmanshipVersion.Location = new System.Drawing.Point(296, 227);
            LB_WorkmanshipVersion.Name = "LB_WorkmanshipVersion";
            LB_WorkmanshipVersion.Size = new System.Drawing.Size(27, 26);
            LB_WorkmanshipVersion.TabIndex = 18;
            LB_WorkmanshipVersion.Text = "LB_WorkmanshipVersion";
            // 
            // LB_WorkmanshipCode
            // 
            LB_WorkmanshipCode.Location = new System.Drawing.Point(166, 227);
            LB_WorkmanshipCode.Name = "LB_WorkmanshipCode";
            LB_WorkmanshipCode.Size = new System.Drawing.Size(124, 26);
            LB_WorkmanshipCode.TabIndex = 15;
            LB_WorkmanshipCode.Text = "LB_WorkmanshipCode";
            // 
            // label23
            // 
            label23.Location = new System.Drawing.Point(3, 227);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(157, 26);
            label23.TabIndex = 14;
            label23.Tag = "-999";
            label23.Text = "工艺编码:";
            // 
            // LB_Production_Time
            // 
            LB_Production_Time.Location = new System.Drawing.Point(166, 195);
            LB_Production_Time.Name = "LB_Production_Time";
            LB_Production_Time.Size = new System.Drawing.Size(157, 26);
            LB_Production_Time.TabIndex = 13;
            LB_Production_Time.Text = "LB_Production_Time";
            // 
            // label21
            // 
            label21.Location = new System.Drawing.Point(3, 195);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(157, 26);
            label21.TabIndex = 12;
            label21.Tag = "-999";
            label21.Text = "工单日期:";
            // 
            // LB_Production_Qty
            // 
            LB_Production_Qty.Location = new System.Drawing.Point(166, 163);
            LB_Production_Qty.Name = "LB_Production_Qty";
            LB_Production_Qty.Size = new System.Drawing.Size(157, 26);
            LB_Production_Qty.TabIndex = 11;
            LB_Production_Qty.Text = "LB_Production_Qty";
            // 
            // label19
            // 
            label19.Location = new System.Drawing.Point(3, 163);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(157, 26);
            label19.TabIndex = 10;
            label19.Tag = "-999";
            label19.Text = "生产数量:";
            // 
            // LB_ModelCode
            // 
            LB_ModelCode.Location = new System.Drawing.Point(248, 131);
            LB_ModelCode.Name = "LB_ModelCode";
            LB_ModelCode.Size = new System.Drawing.Size(76, 26);
            LB_ModelCode.TabIndex = 17;
            LB_ModelCode.Text = "LB_ModelCode";
            // 
            // LB_ModelName
            // 
            LB_ModelName.Location = new System.Drawing.Point(166, 131);
            LB_ModelName.Name = "LB_ModelName";
            LB_ModelName.Size = new System.Drawing.Size(76, 26);
            LB_ModelName.TabIndex = 9;
            LB_ModelName.Text = "LB_ModelName";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(3, 131);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(157, 26);
            label5.TabIndex = 8;
            label5.Tag = "-999";
            label5.Text = "型号名称:";
            // 
            // LB_ProductCode
            // 
            LB_ProductCode.Location = new System.Drawing.Point(248, 99);
            LB_ProductCode.Name = "LB_ProductCode";
            LB_ProductCode.Size = new System.Drawing.Size(76, 26);
            LB_ProductCode.TabIndex = 16;
            LB_ProductCode.Text = "LB_ProductCode";
            // 
            // LB_ProductName
            // 
            LB_ProductName.Location = new System.Drawing.Point(166, 99);
            LB_ProductName.Name = "LB_ProductName";
            LB_ProductName.Size = new System.Drawing.Size(76, 26);
            LB_ProductName.TabIndex = 7;
            LB_ProductName.Text = "LB_ProductName";
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(3, 99);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(157, 26);
            label7.TabIndex = 6;
            label7.Tag = "-999";
            label7.Text = "产品名称:";
            // 
            // LB_ProductionPlan_Code
            // 
            LB_ProductionPlan_Code.Location = new System.Drawing.Point(166, 67);
            LB_ProductionPlan_Code.Name = "LB_ProductionPlan_Code";
            LB_ProductionPlan_Code.Size = new System.Drawing.Size(157, 26);
            LB_ProductionPlan_Code.TabIndex = 5;
            LB_ProductionPlan_Code.Text = "LB_ProductionPlan_Code";
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(3, 67);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(157, 26);
            label9.TabIndex = 4;
            label9.Tag = "-999";
            label9.Text = "计划单号:";
            // 
            // LB_BatchCode
            // 
            LB_BatchCode.Location = new System.Drawing.Point(166, 35);
            LB_BatchCode.Name = "LB_BatchCode";
            LB_BatchCode.Size = new System.Drawing.Size(157, 26);
            LB_BatchCode.TabIndex = 3;
            LB_BatchCode.Text = "LB_BatchCode";
            // 
            // label11
            // 
            label11.Location = new System.Drawing.Point(3, 35);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(157, 26);
            label11.TabIndex = 2;
            label11.Tag = "-999";
            label11.Text = "生产批次:";
            // 
            // LB_Production_Code
            // 
            LB_Production_Code.Location = new System.Drawing.Point(166, 3);
            LB_Production_Code.Name = "LB_Production_Code";
            LB_Production_Code.Size = new System.Drawing.Size(157, 26);
            LB_Production_Code.TabIndex = 1;
            LB_Production_Code.Text = "LB_Production_Code";
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(3, 3);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(157, 26);
            label13.TabIndex = 20;
            label13.Tag = "-999";
            label13.Text = "生产工单:";
            // 
            // collapse_ProductCount
            // 
            collapse_ProductCount.Controls.Add(gridPanel3);
            collapse_ProductCount.Expand = true;
            collapse_ProductCount.Location = new System.Drawing.Point(3, 475);
            collapse_ProductCount.Name = "collapse_ProductCount";
            collapse_ProductCount.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            collapse_ProductCount.Size = new System.Drawing.Size(346, 60);
            collapse_ProductCount.TabIndex = 3;
            collapse_ProductCount.Text = "产能统计";
            // 
            // gridPanel3
            // 
            gridPanel3.Controls.Add(L_Average);
            gridPanel3.Controls.Add(label20);
            gridPanel3.Controls.Add(L_ScanNum);
            gridPanel3.Controls.Add(label24);
            gridPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPanel3.Location = new System.Drawing.Point(20, 0);
            gridPanel3.Name = "gridPanel3";
            gridPanel3.Size = new System.Drawing.Size(326, 60);
            gridPanel3.Span = "50% 50%;50% 50%;";
            gridPanel3.TabIndex = 15;
            gridPanel3.Text = "gridPanel3";
            // 
            // L_Average
            // 
            L_Average.Location = new System.Drawing.Point(166, 33);
            L_Average.Name = "L_Average";
            L_Average.Size = new System.Drawing.Size(157, 24);
            L_Average.TabIndex = 3;
            L_Average.Text = "0";
            // 
            // label20
            // 
            label20.Location = new System.Drawing.Point(3, 33);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(157, 24);
            label20.TabIndex = 2;
            label20.Text = "平均产能：";
            // 
            // L_ScanNum
            // 
            L_ScanNum.Location = new System.Drawing.Point(166, 3);
            L_ScanNum.Name = "L_ScanNum";
            L_ScanNum.Size = new System.Drawing.Size(157, 24);
            L_ScanNum.TabIndex = 1;
            L_ScanNum.Text = "0";
            // 
            // label24
            // 
            label24.Location = new System.Drawing.Point(3, 3);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(157, 24);
            label24.TabIndex = 0;
            label24.Text = "已扫描数量：";
            // 
            // collapse_Operator
            // 
            collapse_Operator.Controls.Add(textPanel);
            collapse_Operator.Expand = true;
            collapse_Operator.Full = true;
            collapse_Operator.Location = new System.Drawing.Point(3, 575);
            collapse_Operator.Name = "collapse_Operator";
            collapse_Operator.Size = new System.Drawing.Size(346, 174);
            collapse_Operator.TabIndex = 4;
            collapse_Operator.Text = "业务操作";
            // 
            // textPanel
            // 
            textPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            textPanel.Controls.Add(btn_confirm);
            textPanel.Controls.Add(label2);
            textPanel.Controls.Add(LB_TYPES);
            textPanel.Controls.Add(label1);
            textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            textPanel.Location = new System.Drawing.Point(0, 0);
            textPanel.Name = "textPanel";
            textPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            textPanel.Size = new System.Drawing.Size(346, 174);
            textPanel.Span = "50% 50%;80% 20%;30% 30% 20%;30% 30% 20%;-30 30 30 30";
            textPanel.TabIndex = 0;
            textPanel.Text = "gridPanel4";
            // 
            // btn_confirm
            // 
            btn_confirm.AutoSizeMode = TAutoSize.Auto;
            btn_confirm.BackColor = System.Drawing.Color.Transparent;
            btn_confirm.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            btn_confirm.IconRatio = 1.5F;
            btn_confirm.IconSvg = "DeleteOutlined";
            btn_confirm.Location = new System.Drawing.Point(280, 43);
            btn_confirm.Name = "btn_confirm";
            btn_confirm.OriginalBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            btn_confirm.Size = new System.Drawing.Size(40, 40);
            btn_confirm.TabIndex = 10;
            btn_confirm.Type = TTypeMini.Primary;
            btn_confirm.Click += this.btn_confirm_Click;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(3, 43);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(271, 24);
            label2.TabIndex = 24;
            label2.Text = "";
            // 
            // collapse2
            // 
            collapse2.Location = new System.Drawing.Point(108, 136);
            collapse2.Name = "collapse2";
            collapse2.Size = new System.Drawing.Size(75, 23);
            collapse2.TabIndex = 0;
            collapse2.Text = "collapse2";
            // 
            // LB_Pass
            // 
            LB_Pass.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LB_Pass.AutoSize = true;
            LB_Pass.Font = new System.Drawing.Font("宋体", 25.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            LB_Pass.ForeColor = System.Drawing.Color.SpringGreen;
            LB_Pass.Location = new System.Drawing.Point(105, 712);
            LB_Pass.Name = "LB_Pass";
            LB_Pass.Size = new System.Drawing.Size(87, 35);
            LB_Pass.TabIndex = 24;
            LB_Pass.Text = "Pass";
            LB_Pass.Visible = false;
            // 
            // BTN_info
            // 
            BTN_info.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            BTN_info.AutoSizeMode = TAutoSize.Auto;
            BTN_info.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            BTN_info.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            BTN_info.IconRatio = 2F;
            BTN_info.IconSvg = "InfoOutlined";
            BTN_info.LoadingWaveVertical = true;
            BTN_info.Location = new System.Drawing.Point(5, 710);
            BTN_info.Name = "BTN_info";
            BTN_info.OriginalBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            BTN_info.Size = new System.Drawing.Size(40, 40);
            BTN_info.TabIndex = 26;
            BTN_info.ToggleBack = System.Drawing.Color.Transparent;
            BTN_info.ToggleBackActive = System.Drawing.Color.Transparent;
            BTN_info.Type = TTypeMini.Info;
            BTN_info.Click += this.BTN_info_Click;
            // 
            // splitter_main
            // 
            splitter_main.CollapsePanel = AntdUI.Splitter.ADCollapsePanel.Panel2;
            splitter_main.Cursor = System.Windows.Forms.Cursors.Default;
            splitter_main.Dock = System.Windows.Forms.DockStyle.Fill;
            splitter_main.Location = new System.Drawing.Point(352, 0);
            splitter_main.Name = "splitter_main";
            splitter_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitter_main.Panel1
            // 
            splitter_main.Panel1.Controls.Add(table_right_top);
            splitter_main.Panel1MinSize = 0;
            // 
            // splitter_main.Panel2
            // 
            splitter_main.Panel2.Controls.Add(webBrowser1);
            splitter_main.Panel2MinSize = 0;
            splitter_main.Size = new System.Drawing.Size(1018, 752);
            splitter_main.SplitterDistance = 177;
            splitter_main.SplitterSize = 200;
            splitter_main.SplitterWidth = 12;
            splitter_main.TabIndex = 27;
            // 
            // splitter_bottom
            // 
            splitter_bottom.CollapsePanel = AntdUI.Splitter.ADCollapsePanel.Panel2;
            splitter_bottom.Cursor = System.Windows.Forms.Cursors.Default;
            splitter_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            splitter_bottom.Location = new System.Drawing.Point(0, 0);
            splitter_bottom.Name = "splitter_bottom";
            splitter_bottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitter_bottom.Panel1
            // 
            splitter_bottom.Panel1.Controls.Add(LB_Pass);
            splitter_bottom.Panel1.Controls.Add(BTN_info);
            splitter_bottom.Panel1.Controls.Add(splitter_main);
            splitter_bottom.Panel1.Controls.Add(collapse_left);
            // 
            // splitter_bottom.Panel2
            // 
            splitter_bottom.Panel2.Controls.Add(infoLogControlVerAntd1);
            splitter_bottom.Panel2Collapsed = true;
            splitter_bottom.Panel2MinSize = 0;
            splitter_bottom.Size = new System.Drawing.Size(1370, 752);
            splitter_bottom.SplitterDistance = 338;
            splitter_bottom.SplitterSize = 1;
            splitter_bottom.SplitterWidth = 1;
            splitter_bottom.TabIndex = 10;
            // 
            // infoLogControlVerAntd1
            // 
            infoLogControlVerAntd1.Dock = System.Windows.Forms.DockStyle.Fill;
            infoLogControlVerAntd1.Location = new System.Drawing.Point(0, 0);
            infoLogControlVerAntd1.Name = "infoLogControlVerAntd1";
            infoLogControlVerAntd1.Size = new System.Drawing.Size(150, 46);
            infoLogControlVerAntd1.TabIndex = 0;
            infoLogControlVerAntd1.Tag = "";
            // 
            // ModuleBoxAuto_frm_antd
            // 
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1370, 752);
            Controls.Add(splitter_bottom);
            Name = "ModuleBoxAuto_frm_antd";
            ShowIcon = false;
            Tag = "9999";
            Text = "ESOP看板界面";
            FormClosing += this.WeldingTest_FormClosing;
            Load += this.ModuleBoxAuto_frm_antd_Load;
            contextMenuStrip1.ResumeLayout(false);
            collapse_left.ResumeLayout(false);
            collapse_UserInfo.ResumeLayout(false);
            gridPanel1.ResumeLayout(false);
            collapse_ProcutionInfo.ResumeLayout(false);
            gridPanel2.ResumeLayout(false);
            collapse_ProductCount.ResumeLayout(false);
            gridPanel3.ResumeLayout(false);
            collapse_Operator.ResumeLayout(false);
            textPanel.ResumeLayout(false);
            textPanel.PerformLayout();
            splitter_main.Panel1.ResumeLayout(false);
            splitter_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitter_main)).EndInit();
            splitter_main.ResumeLayout(false);
            splitter_bottom.Panel1.ResumeLayout(false);
            splitter_bottom.Panel1.PerformLayout();
            splitter_bottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitter_bottom)).EndInit();
            splitter_bottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label LB_TYPES;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem nGToolStripMenuItem;
        private AntdUI.Table table_right_top;
        private AntdUI.Collapse collapse_left;
        private AntdUI.CollapseItem collapse_UserInfo;
        private AntdUI.GridPanel gridPanel1;
        private AntdUI.Label LB_DEP_NAME;
        private AntdUI.Label label10;
        private AntdUI.Label LB_SNO;
        private AntdUI.Label label8;
        private AntdUI.Label LB_REAL_NAME;
        private AntdUI.Label label3;
        private AntdUI.Label LB_ACCOUNT;
        private AntdUI.Label label4;
        private AntdUI.CollapseItem collapse_ProcutionInfo;
        private AntdUI.GridPanel gridPanel2;
        private AntdUI.Label LB_WorkmanshipVersion;
        private AntdUI.Label LB_WorkmanshipCode;
        private AntdUI.Label label23;
        private AntdUI.Label LB_Production_Time;
        private AntdUI.Label label21;
        private AntdUI.Label LB_Production_Qty;
        private AntdUI.Label label19;
        private AntdUI.Label LB_ModelCode;
        private AntdUI.Label LB_ModelName;
        private AntdUI.Label label5;
        private AntdUI.Label LB_ProductCode;
        private AntdUI.Label LB_ProductName;
        private AntdUI.Label label7;
        private AntdUI.Label LB_ProductionPlan_Code;
        private AntdUI.Label label9;
        private AntdUI.Label LB_BatchCode;
        private AntdUI.Label label11;
        private AntdUI.Label LB_Production_Code;
        private AntdUI.Label label13;
        private AntdUI.CollapseItem collapse_ProductCount;
        private AntdUI.GridPanel gridPanel3;
        private AntdUI.Label L_Average;
        private AntdUI.Label label20;
        private AntdUI.Label L_ScanNum;
        private AntdUI.Label label24;
        private AntdUI.CollapseItem collapse_Operator;
        private AntdUI.GridPanel textPanel;
        private AntdUI.Button btn_confirm;
        private AntdUI.Label label2;
        private AntdUI.Collapse collapse2;
        private System.Windows.Forms.Label LB_Pass;
        private AntdUI.Button BTN_info;
        private AntdUI.Splitter splitter_main;
        private AntdUI.Splitter splitter_bottom;
        private CYTELIO.InfoLogControlVerAntd infoLogControlVerAntd1;
    }
}
