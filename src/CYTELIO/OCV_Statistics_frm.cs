/*
 * Draws a daily OCV pass-rate and defect-rate chart for a date range picked on the form. On each
 * query click, it loads every OCVINFO record in the range once, splits the records into one-day
 * slices in memory, and computes two percentages per day. It then replaces the chart's series with
 * a green pass-rate curve at index 0 and a red defect-rate curve at index 1. Two check boxes show
 * or hide those curves by index, so they depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CYTELIO
{
    /// <summary>
    /// OCV图表回路分析
    /// </summary>
    public class OCV_Statistics_frm : _public_Form
    {
        #region 变量

        private GroupBox groupBox1;
        private Button BTN_submit;
        private GroupBox groupBox2;
        private Chart chart1;
        private DateTimePicker TB_begin_time;
        private DateTimePicker TB_end_time;
        private Label label4;
        private Label label3;
        private CheckBox CB_Warehousing;
        private CheckBox CB_Outbound;

        /// <summary>
        /// Data access for the OCVINFO table; the query handler passes it a time-range clause that
        /// begins with " and".
        /// </summary>
        private PublicModelTables m_OCV_INFO = new PublicModelTables("OCVINFO");

        public DataRow[] dataRow = null;
        public DataRow[] citems_condition_dataRow = null;

        private string materil_type = "";

        private System.ComponentModel.IContainer components = null;

        #endregion 变量

        //构造函数
        public OCV_Statistics_frm()
        {
            InitializeComponent();
        }

        #region 开启界面时的操作

        private void qc_testing_item_frm_Load(object sender, EventArgs e)
        {
            // FormTag is read once when the form loads, and the chart title is added once here, so
            // repeated queries do not stack titles.
            materil_type = this.FormTag.ToString();

            Title t = new Title();
            t.Text = "OCV合格率统计汇总";
            chart1.Titles.Add(t);
        }

        #endregion 开启界面时的操作

        private void BTN_submit_Click(object sender, EventArgs e)
        {
            try
            {
                // The bounds come from the pickers' text, which their custom format renders as
                // yyyy-MM-dd.
                string filter = " and (CreationTime>='" + TB_begin_time.Text + "' and CreationTime<='" + TB_end_time.Text + "')";
                // One query covers the whole range, and each day is then filtered from this table
                // in memory.
                DataTable dt = m_OCV_INFO.get_list(filter, "", 0);//获取当前时间段的所有OCV信息
                List<string> list_label = new List<string>();//用于显示的样本名称
                List<double> list_coor_Qualification_rate = new List<double>();//合格率点坐标
                List<double> list_coor_Defect_rate = new List<double>();  //不良率点坐标

                //取得天数
                int days = GenericHelp.DateDiff(TB_begin_time.Text.ToString(), TB_end_time.Text.ToString());
                string BTime="";//每天的开始时间
                string DTime="";//每天的结束时间
              
                //分天处理,给结果
                for (int i = 0; i < days; i++)
                {
                    // Each slice is the half-open interval [BTime, DTime), so a record stamped
                    // exactly at midnight falls on the later day only.
                    BTime = Convert.ToDateTime(TB_begin_time.Text).AddDays(i).ToString("yyyy-MM-dd");
                    DTime = Convert.ToDateTime(TB_begin_time.Text).AddDays(i + 1).ToString("yyyy-MM-dd");
                    list_label.Add(BTime);//X轴上显示样本名称
                    // Days with no records keep 0 for both rates, so the two value lists stay the
                    // same length as the label list.
                    double Qualification_rate = 0;//合格率
                    double Defect_rate = 0;       //不良率
                   
                    filter = " CreationTime>='" + BTime + "' and CreationTime<'" + DTime + "'";
                    DataRow[] dr = dt.Select(filter);//当前时间段的信息

                    //如果数据大于0,计算当天的合格率和不良率
                    if (dr.Length > 0)
                    {
                        // The length check above matters because CopyToDataTable throws on an
                        // empty row sequence.
                        DataTable dt_NG = dr.CopyToDataTable<DataRow>();
                        // A record counts as NG when its Gear value ends with "NG"; every other
                        // record counts as OK.
                        double NG_date = dt_NG.Select(" Gear like '%NG'").Length;

                        double OK_date= dr.Length - NG_date;

                        // Example: 40 records with 3 NG gives OK 37, so the pass rate is
                        // round(37/40*100, 1) = 92.5 and the defect rate is 7.5.
                        Qualification_rate = Math.Round(OK_date / Convert.ToDouble(dr.Length) * 100, 1);//合格率
                        Defect_rate = Math.Round(NG_date / Convert.ToDouble(dr.Length) * 100, 1);        //不良率
                    }
                    list_coor_Qualification_rate.Add(Qualification_rate);//Y轴上显示  合格率
                    list_coor_Defect_rate.Add(Defect_rate);               //Y轴上显示  不良率
                }
                
                // Clearing removes the designer's placeholder series and any earlier results, so
                // the pass rate lands at index 0 and the defect rate at index 1.
                chart1.Series.Clear();   //Series中的数据代表Y值，X轴和Y轴相对应

                #region 设置生成合格率点图

                Series series = new Series();
                series.ChartType = SeriesChartType.Spline;          //曲线图
                series.BorderWidth = 2;                             //粗细
                series.Color = Color.Green;
                series.MarkerSize = 8;
                series.MarkerStyle = MarkerStyle.Circle;            //显示点的样式（圆，方等）
                series.IsValueShownAsLabel = true;                  //是否在图表上显示标记（如果false鼠标放上去显示，true是直接显示）
                series.LegendText = "合格率（%）";

                // The day strings become the X values, so each point is labelled with its date.
                series.Points.DataBindXY(list_label, list_coor_Qualification_rate);
                chart1.Series.Add(series);

                #endregion 

                #region 设置生成不良率点图

                series = new Series();
                series.ChartType = SeriesChartType.Spline;          //曲线图
                series.BorderWidth = 2;                             //粗细
                series.Color = Color.Red;
                series.MarkerSize = 8;
                series.MarkerStyle = MarkerStyle.Circle;            //显示点的样式（圆，方等）
                series.IsValueShownAsLabel = true;                  //是否在图表上显示标记（如果false鼠标放上去显示，true是直接显示）
                series.LegendText = "不良率（%）";

                // This series is bound by Y values only, in the same day order as the labels of
                // the first series.
                series.Points.DataBindY(list_coor_Defect_rate);
                chart1.Series.Add(series);

                #endregion

                //x 轴调整
                ChartArea chartArea = chart1.ChartAreas[0];//获取图表区域
                chartArea.AxisX.Minimum = 0;
                // An interval of 1 puts a label on every day rather than letting the axis skip
                // some.
                chartArea.AxisX.Interval = 1;    //X轴显示的单位值
            }
            catch (Exception ex)
            {
                // Any failure, such as a query error or unparsable picker text, is reported in a
                // message box instead of escaping the click handler.
                GenericHelp.msgbox("统计失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void bind()
        {
        }

        private void CB_Outbound_CheckedChanged(object sender, EventArgs e)
        {
            // Before a query, only the designer's single placeholder series exists, so this
            // index-0 toggle acts on that placeholder until results replace it.
            if (chart1.Series.Count < 1)
            {
                return;
            }
            if( ((CheckBox)sender).CheckState==CheckState.Checked)
            {
                chart1.Series[0].Enabled = true;
            }
            else
            {
                chart1.Series[0].Enabled = false;
            }
        }

        private void CB_Warehousing_CheckedChanged(object sender, EventArgs e)
        {
            // The defect-rate series exists only after a query, so with fewer than two series
            // there is nothing to toggle.
            if (chart1.Series.Count < 2)
            {
                return;
            }
            if (((CheckBox)sender).CheckState == CheckState.Checked)
            {
                chart1.Series[1].Enabled = true;
            }
            else
            {
                chart1.Series[1].Enabled = false;
            }
        }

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
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.groupBox2 = new GroupBox();
            this.chart1 = new Chart();
            this.groupBox1 = new GroupBox();
            this.CB_Warehousing = new CheckBox();
            this.CB_Outbound = new CheckBox();
            this.BTN_submit = new Button();
            this.TB_begin_time = new DateTimePicker();
            this.TB_end_time = new DateTimePicker();
            this.label4 = new Label();
            this.label3 = new Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chart1);
            this.groupBox2.Location = new Point(0, 234);
            this.groupBox2.Margin = new Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4);
            this.groupBox2.Size = new Size(1749, 567);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "图表";
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(8, 34);
            this.chart1.Margin = new Padding(4);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new Size(1741, 533);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CB_Warehousing);
            this.groupBox1.Controls.Add(this.CB_Outbound);
            this.groupBox1.Controls.Add(this.BTN_submit);
            this.groupBox1.Controls.Add(this.TB_begin_time);
            this.groupBox1.Controls.Add(this.TB_end_time);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(1749, 225);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // CB_Warehousing
            // 
            this.CB_Warehousing.AutoSize = true;
            this.CB_Warehousing.Checked = true;
            this.CB_Warehousing.CheckState = CheckState.Checked;
            this.CB_Warehousing.Location = new Point(688, 67);
            this.CB_Warehousing.Margin = new Padding(4);
            this.CB_Warehousing.Name = "CB_Warehousing";
            this.CB_Warehousing.Size = new Size(152, 25);
            this.CB_Warehousing.TabIndex = 30;
            this.CB_Warehousing.Text = "不良率（%）";
            this.CB_Warehousing.UseVisualStyleBackColor = true;
            this.CB_Warehousing.CheckedChanged += new EventHandler(this.CB_Warehousing_CheckedChanged);
            // 
            // CB_Outbound
            // 
            this.CB_Outbound.AutoSize = true;
            this.CB_Outbound.Checked = true;
            this.CB_Outbound.CheckState = CheckState.Checked;
            this.CB_Outbound.Location = new Point(538, 67);
            this.CB_Outbound.Margin = new Padding(4);
            this.CB_Outbound.Name = "CB_Outbound";
            this.CB_Outbound.Size = new Size(152, 25);
            this.CB_Outbound.TabIndex = 29;
            this.CB_Outbound.Text = "合格率（%）";
            this.CB_Outbound.UseVisualStyleBackColor = true;
            this.CB_Outbound.CheckedChanged += new EventHandler(this.CB_Outbound_CheckedChanged);
            // 
            // BTN_submit
            // 
            this.BTN_submit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BTN_submit.Location = new Point(1192, 112);
            this.BTN_submit.Margin = new Padding(6);
            this.BTN_submit.Name = "BTN_submit";
            this.BTN_submit.Size = new Size(138, 48);
            this.BTN_submit.TabIndex = 28;
            this.BTN_submit.Text = "查询";
            this.BTN_submit.UseVisualStyleBackColor = true;
            this.BTN_submit.Click += new EventHandler(this.BTN_submit_Click);
            // 
            // TB_begin_time
            // 
            this.TB_begin_time.Format = DateTimePickerFormat.Custom;
            this.TB_begin_time.CustomFormat = "yyyy-MM-dd";
            this.TB_begin_time.Location = new Point(205, 66);
            this.TB_begin_time.Margin = new Padding(6);
            this.TB_begin_time.Name = "TB_begin_time";
            this.TB_begin_time.Size = new Size(242, 31);
            this.TB_begin_time.TabIndex = 27;
            // 
            // TB_end_time
            // 
            this.TB_end_time.Format = DateTimePickerFormat.Custom;
            this.TB_end_time.CustomFormat = "yyyy-MM-dd";
            this.TB_end_time.Location = new Point(205, 112);
            this.TB_end_time.Margin = new Padding(6);
            this.TB_end_time.Name = "TB_end_time";
            this.TB_end_time.Size = new Size(242, 31);
            this.TB_end_time.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(58, 119);
            this.label4.Margin = new Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(105, 21);
            this.label4.TabIndex = 25;
            this.label4.Text = "结束时间:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(55, 73);
            this.label3.Margin = new Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(105, 21);
            this.label3.TabIndex = 24;
            this.label3.Text = "开始时间:";
            // 
            // OCV_Statistics_frm
            // 
            this.AutoScaleDimensions = new SizeF(11F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1750, 801);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new Padding(4);
            this.Name = "OCV_Statistics_frm";
            this.Text = "OCV合格率统计曲线图";
            this.Load += new EventHandler(this.qc_testing_item_frm_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
