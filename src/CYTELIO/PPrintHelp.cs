/*
 * Fills and prints a report template through GridppReport. Callers set grfpath and the four lists,
 * then call StartPrint, which loads the template and attaches handlers that the report calls while
 * printing. ReportInitialize copies each key/value pair of printModelList into the report
 * parameter of that name. ReportFetchRecord turns each PrintDataModel in printDataModelList into
 * one detail row. srSupplier and srSupplier3 do the same for the subreports named SubReport1 and
 * SubReport2, using printDataModelList2 and printDataModelList3.
 */
using gregn6Lib;
using System.Collections.Generic;

namespace CYTELIO
{
    public class PPrintHelp
    {
        /// <summary>
        /// The one report instance that every handler reads and writes; the subreports are reached
        /// through its controls, so they come from the same loaded template.
        /// </summary>
        private GridppReport Report = new GridppReport();
        public string grfpath = "";

        /// <summary>
        /// 参数数据值
        /// </summary>
        public List<PrintModel> printModelList = new List<PrintModel>();

        /// <summary>
        /// 打印数据
        /// </summary>
        public List<PrintDataModel> printDataModelList = new List<PrintDataModel>();

        /// <summary>
        /// 打印数据2
        /// </summary>
        public List<PrintDataModel> printDataModelList2 = new List<PrintDataModel>();

        /// <summary>
        /// 打印数据3
        /// </summary>
        public List<PrintDataModel> printDataModelList3 = new List<PrintDataModel>();

        public PPrintHelp()
        {

        }

        /// <summary>
        /// 载入模板，挂上参数、明细和两个子报表的赋值，然后打印
        /// </summary>
        public void StartPrint()
        {
            // When the template cannot be loaded, a message naming the path is shown and nothing
            // is printed.
            if (!Report.LoadFromFile(grfpath))
            {
                GenericHelp.msgbox("打印模板不存在：" + grfpath);
                return;
            }
            Report.Initialize += ReportInitialize;
            Report.FetchRecord += ReportFetchRecord;
            // 子报表只在有数据时挂上，模板里没有该子报表时不去找它
            if (printDataModelList2.Count > 0)
            {
                Report.ControlByName("SubReport1").AsSubReport.Report.FetchRecord += srSupplier;
            }
            if (printDataModelList3.Count > 0)
            {
                Report.ControlByName("SubReport2").AsSubReport.Report.FetchRecord += srSupplier3;
            }
            // Printing raises Initialize and the FetchRecord handlers, so they must be attached
            // before this call.
            Report.Print(true);
        }

        /// <summary>
        /// 参数赋值
        /// </summary>
        private void ReportInitialize()
        {
            for (int i = 0; i < printModelList.Count; i++)
            {
                // Each Key must name a parameter defined in the template.
                var data = Report.ParameterByName(printModelList[i].Key);
                data.AsString = printModelList[i].Value;
            }
        }

        /// <summary>
        /// 明细数据赋值
        /// </summary>
        private void ReportFetchRecord()
        {
            for (int i = 0; i < printDataModelList.Count; i++)
            {
                // Append opens a new record and Post commits it after its fields are set. For
                // example, three PrintDataModel entries give three detail rows, and each row's
                // fields are filled by Key.
                Report.DetailGrid.Recordset.Append();

                for (int j = 0; j < printDataModelList[i].ListPrintData.Count; j++)
                {
                    // The field is looked up by name on the report's detail recordset, so each Key
                    // must match a field name in the template.
                    var data = Report.FieldByName(printDataModelList[i].ListPrintData[j].Key);
                    data.AsString = printDataModelList[i].ListPrintData[j].Value;
                }

                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 明细数据赋值
        /// </summary>
        private void srSupplier()
        {
            // The subreport is looked up again because the handler takes no arguments; this name
            // must match the one used in StartPrint.
            GridppReport objReport = Report.ControlByName("SubReport1").AsSubReport.Report;
            for (int i = 0; i < printDataModelList2.Count; i++)
            {
                objReport.DetailGrid.Recordset.Append();

                for (int j = 0; j < printDataModelList2[i].ListPrintData.Count; j++)
                {
                    var data = objReport.FieldByName(printDataModelList2[i].ListPrintData[j].Key);
                    data.AsString = printDataModelList2[i].ListPrintData[j].Value;
                }

                objReport.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 明细数据赋值
        /// </summary>
        private void srSupplier3()
        {
            GridppReport objReport = Report.ControlByName("SubReport2").AsSubReport.Report;
            for (int i = 0; i < printDataModelList3.Count; i++)
            {
                objReport.DetailGrid.Recordset.Append();

                for (int j = 0; j < printDataModelList3[i].ListPrintData.Count; j++)
                {
                    var data = objReport.FieldByName(printDataModelList3[i].ListPrintData[j].Key);
                    data.AsString = printDataModelList3[i].ListPrintData[j].Value;
                }

                objReport.DetailGrid.Recordset.Post();
            }
        }
    }
}
