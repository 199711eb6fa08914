/*
 * Fills a full-window chart when the form loads: finished quantities are summed per product model
 * from the production plan table, and each model becomes one labelled point in the designer-made
 * series.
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
    /// 按产品型号查看成品产能
    /// </summary>
    public class pk_CP_cn_frm : _public_Form
    {
        private Chart chart1;

        private System.ComponentModel.IContainer components = null;

        private M_ProductionPlan_Info m_ProductionPlan_Info = new M_ProductionPlan_Info();

        public pk_CP_cn_frm()
        {
            InitializeComponent();
        }

        private void pk_CP_cn_frm_Load(object sender, System.EventArgs e)
        {
            bind();
        }

        private void bind()
        {
            List<string> listG = new List<string>();//存放成品型号
            List<string> listB = new List<string>();//存放产能
            // ISNULL turns a model's all-null sum into 0, and sorting by model name fixes the
            // order of the X axis.
            DataTable dt = m_ProductionPlan_Info.get_sql_list("select modelname,ISNULL(sum(ProdFinish_Qty),0) as ProdFinish_Qty from ProductionPlan_Info group by modelname order by modelname");
            foreach (DataRow row in dt.Rows)
            {
                listG.Add(row["modelname"].ToString());
                listB.Add(row["ProdFinish_Qty"].ToString());
            }
            // Series[0] is the single series added in InitializeComponent; the quantities are
            // bound as their string form.
            chart1.Series[0].Points.DataBindXY(listG, listB);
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
            Series series1 = new Series();
            this.chart1 = new Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.Area3DStyle.Inclination = 10;
            chartArea1.Area3DStyle.Rotation = 5;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "产品型号";
            chartArea1.AxisX.TitleFont = new Font("微软雅黑", 20F);
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.BackColor = Color.FromArgb(128, 255, 128);
            chartArea1.BackGradientStyle = GradientStyle.DiagonalLeft;
            chartArea1.BackSecondaryColor = Color.White;
            chartArea1.BorderWidth = 5;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            this.chart1.Location = new Point(0, 0);
            this.chart1.Name = "chart1";
            series1.BackGradientStyle = GradientStyle.VerticalCenter;
            series1.BorderColor = Color.Black;
            series1.ChartArea = "ChartArea1";
            series1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            series1.Label = "#VAL";
            series1.LabelToolTip = "#VAL";
            series1.LegendToolTip = "#VALX  ：#VAL";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new Size(1245, 607);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // pk_CP_cn_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1245, 607);
            this.Controls.Add(this.chart1);
            this.Name = "pk_CP_cn_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "按产品型号查看成品产能";
            this.Load += new System.EventHandler(this.pk_CP_cn_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
