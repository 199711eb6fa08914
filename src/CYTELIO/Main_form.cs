using System;
using System.Windows.Forms;
using CYTELIO.Forms.BaseInfo;
using Microsoft.VisualBasic;

namespace CYTELIO
{
    /// <summary>
    /// 主窗体：菜单打开各功能界面
    /// </summary>
    public partial class Main_form : Form
    {
        public Main_form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 询问界面需要的值，取消或不填时为空
        /// </summary>
        public static string Ask(string prompt, string defaultValue = "")
        {
            return Interaction.InputBox(prompt, "MES系统", defaultValue).Trim();
        }

        private void Open(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 规则编码设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Base_Code_frm());
        }

        private void 编码器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Compose_Info_frm());
        }

        private void 质检标准ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string code = Ask("质检标准编码（不填为新增）");
            Open(new QCRule_Details_frm { Type = code == "" ? "Insert" : "Edit", ISCode = code });
        }

        private void 物料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Product_Info_New_Details_frm { edit_id = Ask("物料ID（不填为新增）"), productType = Ask("物料类型（YCL为原材料）") }.ShowDialog(this);
        }

        private void OpenProductSet(string type)
        {
            string id = Ask("物料ID");
            if (id == "")
            {
                return;
            }
            Open(new product_Info_list_frm { Type = type, Product_Info_id = id, ProductCode = Ask("物料编码") });
        }

        private void SOP看板设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductSet("SOP看板设定");
        }

        private void 工艺信息设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductSet("工艺信息设定");
        }

        private void 多语言文本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new GlobalLanguageText_edit_frm { ID = Ask("多语言文本ID（不填为新增）") }.ShowDialog(this);
        }

        private void 原始电芯ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CellDataEntry_Set_frm { ID = Ask("原始电芯ID（不填为新增）") }.ShowDialog(this);
        }

        private void OpenGrade(_public_Form form)
        {
            string productCode = Ask("产品编码");
            string productName = Ask("产品名称");
            string modelCode = Ask("电池型号编码");
            string modelName = Ask("电池型号名称");
            if (form is Cell_Grade_Info_list_frm grade)
            {
                grade.ProductCode = productCode;
                grade.ProductName = productName;
                grade.ModelCode = modelCode;
                grade.ModelName = modelName;
            }
            else if (form is Cell_Grade_Info_list_ocv_frm ocv)
            {
                ocv.ProductCode = productCode;
                ocv.ProductName = productName;
                ocv.ModelCode = modelCode;
                ocv.ModelName = modelName;
            }
            Open(form);
        }

        private void 电池规格型号管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGrade(new Cell_Grade_Info_list_frm());
        }

        private void OCV分档ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGrade(new Cell_Grade_Info_list_ocv_frm());
        }

        private static int AskEdit(string prompt)
        {
            int.TryParse(Ask(prompt), out int edit);
            return edit;
        }

        private void 电芯OCV详细信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Ocv_Info_Details_frm { edit = AskEdit("OCV记录ID（不填为新增）") }.ShowDialog(this);
        }

        private void OCV合格率统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new OCV_Statistics_frm());
        }

        private void 成品产能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new pk_CP_cn_frm());
        }

        private void 模组电芯详情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CellStacking_List_Details_frm { edit = AskEdit("模组记录ID（不填为新增，负数为查看）") }.ShowDialog(this);
        }

        private void mp4上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mp4_Read_frm form = new Mp4_Read_frm();
            form.myRefresh += () => { };
            Open(form);
        }

        private void 文档播放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = Ask("文档名");
            int.TryParse(Ask("起始页"), out int minPage);
            int.TryParse(Ask("结束页"), out int maxPage);
            Open(new Word_Detail_frm { fileName = fileName, minPage = minPage, maxPage = maxPage });
        }

        private void SOP客户端电脑设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new Sop_Pc_Info_frm());
        }

        private void ESOP看板界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open(new ModuleBoxAuto_frm_antd { WindowState = FormWindowState.Maximized });
        }
    }
}
