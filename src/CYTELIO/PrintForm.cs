/*
 * Builds and sends one print job for a quality-inspection record chosen by its quality ID.
 * PrintContent reads the inspection master row, its production order, its detail items and its
 * approval history, and reads incoming-material rows only when the title asks for them. It turns
 * every value into a keyed PrintModel on one PPrintHelp: header values go into printModelList, and
 * table rows go into three row lists, each row a PrintDataModel whose cells are keyed Field1,
 * Field2 and so on. Words in the title decide which header keys are sent, and the approval row
 * count together with the title picks one of four .grf templates under the startup folder.
 * StartPrint runs only after the template path and every list are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO {
	public class PrintForm {
		/// <summary>
		/// One table accessor per table name, created with the instance; every filter passed to
		/// them below starts with " and " and ends with the argument 0.
		/// </summary>
		PublicModelTables m_QualityTestingInfo = new PublicModelTables("QualityTestingInfo");
		PublicModelTables m_Production_Info = new PublicModelTables("Production_Info");
		PublicModelTables m_QualityTestDetailedInfo = new PublicModelTables("QualityTestDetailedInfo");
		PublicModelTables m_InspecStandard = new PublicModelTables("InspecStandardType");
		PublicModelTables m_QualityUnqualifiedHaInfo = new PublicModelTables("QualityUnqualifiedHaInfo");
		PublicModelTables m_QualityTestDetailed = new PublicModelTables("QualityTestDetailed");

		/// <summary>
		/// titleName is printed under the "title" key, and its substrings "不合格", "来料" and "请检单"
		/// steer what is read, which header keys are sent and which template is used; since
		/// Contains is used, one title can match more than one of them.
		/// </summary>
		public void PrintContent(string qualityID, string titleName) {
			// A null ID becomes an empty string and single quotes are doubled, so O'Neil is
			// embedded as 'O''Neil' in each query below that filters by this ID.
			string safeQualityID = (qualityID ?? "").Replace("'", "''");
			Dictionary<string, string> dicMaster = m_QualityTestingInfo.get_item(" and QualityID='" + safeQualityID + "'", 0);
			// The production order is found through the master row's OrderCode, which is quoted
			// the same way; a null OrderCode becomes an empty string.
			Dictionary<string, string> dicProductionOrder = m_Production_Info.get_item(" and Production_Code='" + (dicMaster["OrderCode"] ?? "").Replace("'", "''") + "'", 0);
			// Ordering by SNO makes the printed detail rows follow their sequence numbers.
			DataTable dtDetail = m_QualityTestDetailedInfo.get_list(" and QualityID='" + safeQualityID + "'", " order by SNO", 0);
			DataTable dtApproveHeader = new DataTable();
			DataTable dtUnqualifiedHeader = new DataTable();
			DataTable dtComingMaterialDetail = new DataTable();
			// The nonconformity table is only read for "不合格" titles; otherwise it stays an empty
			// DataTable. Its rows are not printed.
			if (titleName.Contains("不合格")) {
				dtUnqualifiedHeader = m_QualityUnqualifiedHaInfo.get_list(" and QualityID='" + safeQualityID + "'", "", 0);
			}
			// Filled only for "来料" titles; otherwise the table stays empty and the
			// incoming-material loop below adds no rows.
			if (titleName.Contains("来料")) {
				dtComingMaterialDetail = m_QualityTestDetailed.get_list(" and QualityID='" + safeQualityID + "'", " order by ID", 0);
			}
			// Approval history is keyed by billcode equal to the quality ID and ordered by id; its
			// row count later chooses between the plain and the approval templates and fills the
			// third row list.
			dtApproveHeader = m_QualityTestingInfo.get_sql_list("  select * from Workflow_Approval where billcode='" + safeQualityID + "' order by id");
			PPrintHelp pprinthelp = new PPrintHelp();
			PrintModel pm = new PrintModel();
			pm.Key = "title";
			pm.Value = titleName;
			PrintModel pm2 = new PrintModel();
			pm2.Key = "Parameter1";
			// Parameter1 carries qualityID as passed in, not the quote-doubled copy used in the
			// SQL.
			pm2.Value = qualityID;
			PrintModel pm3 = new PrintModel();
			pm3.Key = "Parameter2";
			pm3.Value = dicMaster["QualityName"].ToString();
			PrintModel pm4 = new PrintModel();
			pm4.Key = "Parameter3";
			pm4.Value = dicMaster["QualityApplyPersonnel"].ToString();
			PrintModel pm5 = new PrintModel();
			pm5.Key = "Parameter4";
			pm5.Value = dicMaster["QualityApplyDate"].ToString();
			PrintModel pm6 = new PrintModel();
			pm6.Key = "Parameter5";
			pm6.Value = dicMaster["QualityMode"].ToString();
			PrintModel pm7 = new PrintModel();
			pm7.Key = "Parameter6";
			// The stored QualityType is an ID; its display name comes from the inspection-standard
			// table, with quotes doubled like the other keys; with no matching row it is a single
			// space, like the order fields below.
			pm7.Value = m_InspecStandard.get_item(" and ISTypeId='" + (dicMaster["QualityType"] ?? "").Replace("'", "''") + "'", 0).TryGetValue("ISTypeName", out string typeName) ? typeName : " ";
			PrintModel pm8 = new PrintModel();
			pm8.Key = "Parameter7";
			pm8.Value = dicMaster["ISName"].ToString();
			PrintModel pm9 = new PrintModel();
			pm9.Key = "Parameter8";
			PrintModel pm10 = new PrintModel();
			pm10.Key = "Parameter9";
			PrintModel pm11 = new PrintModel();
			pm11.Key = "Parameter10";
			PrintModel pm12 = new PrintModel();
			pm12.Key = "Parameter11";
			// With no production order entries, Parameter8 to Parameter11 are set to a single
			// space rather than left unset.
			if (dicProductionOrder.Count > 0) {
				pm9.Value = dicProductionOrder["Production_Qty"];
				pm10.Value = dicProductionOrder["Production_Code"];
				pm11.Value = dicProductionOrder["ProductCode"];
				pm12.Value = dicProductionOrder["ProductName"];
			}
			else {
				pm9.Value = " ";
				pm10.Value = " ";
				pm11.Value = " ";
				pm12.Value = " ";
			}
			PrintModel pm13 = new PrintModel();
			pm13.Key = "Parameter13";
			// Parameter13 comes from the master row's own OrderCode, so it still prints when no
			// production order is found.
			pm13.Value = dicMaster["OrderCode"].ToString();
			PrintModel pm14 = new PrintModel();
			pm14.Key = "Parameter14";
			pm14.Value = dicMaster["QualityPersonnel"].ToString();
			PrintModel pm15 = new PrintModel();
			pm15.Key = "Parameter15";
			pm15.Value = dicMaster["QualityDate"].ToString();
			PrintModel pm16 = new PrintModel();
			pm16.Key = "Parameter16";
			pm16.Value = dicMaster["QualityState"];
			PrintModel pm17 = new PrintModel();
			pm17.Key = "Parameter17";
			pm17.Value = dicMaster["QualityRemarks"];
			PrintModel pm18 = new PrintModel();
			pm18.Key = "Parameter18";
			pm18.Value = dicMaster["QualityApprovalState"];
			PrintModel pm19 = new PrintModel();
			pm19.Key = "Parameter19";
			pm19.Value = dicMaster["QualityApprovalPersonnel"];
			PrintModel pm20 = new PrintModel();
			pm20.Key = "Parameter20";
			pm20.Value = dicMaster["QualityApprovalDate"];
			PrintModel pm21 = new PrintModel();
			pm21.Key = "Parameter21";
			pm21.Value = dicMaster["ExamineRemarks"];
			pprinthelp.printModelList.Add(pm);
			pprinthelp.printModelList.Add(pm2);
			pprinthelp.printModelList.Add(pm3);
			pprinthelp.printModelList.Add(pm4);
			pprinthelp.printModelList.Add(pm5);
			pprinthelp.printModelList.Add(pm6);
			pprinthelp.printModelList.Add(pm7);
			pprinthelp.printModelList.Add(pm8);
			// A title containing "来料" drops Parameter8 to Parameter11 and Parameter13, the
			// production order block.
			if (!titleName.Contains("来料")) {
				pprinthelp.printModelList.Add(pm9);
				pprinthelp.printModelList.Add(pm10);
				pprinthelp.printModelList.Add(pm11);
				pprinthelp.printModelList.Add(pm12);
				pprinthelp.printModelList.Add(pm13);
			}
			// A title containing "请检单" drops the inspector, state, approval and remark keys;
			// otherwise Parameter17 is added last, after Parameter21.
			if (!titleName.Contains("请检单")) {
				pprinthelp.printModelList.Add(pm14);
				pprinthelp.printModelList.Add(pm15);
				pprinthelp.printModelList.Add(pm16);
				pprinthelp.printModelList.Add(pm18);
				pprinthelp.printModelList.Add(pm19);
				pprinthelp.printModelList.Add(pm20);
				pprinthelp.printModelList.Add(pm21);
				pprinthelp.printModelList.Add(pm17);
			}
			// Four templates result: with approval rows, "来料" titles get IQCQualityTestApprove.grf
			// and others QualityTestApprove.grf; without approval rows, IQCQualityTest.grf and
			// QualityTest.grf.
			if (dtApproveHeader.Rows.Count > 0) {
				if (titleName.Contains("来料"))
					pprinthelp.grfpath = Application.StartupPath + "\\grf\\IQCQualityTestApprove.grf";
				else
					pprinthelp.grfpath = Application.StartupPath + "\\grf\\QualityTestApprove.grf";
			}
			else {
				if (titleName.Contains("来料"))
					pprinthelp.grfpath = Application.StartupPath + "\\grf\\IQCQualityTest.grf";
				else
					pprinthelp.grfpath = Application.StartupPath + "\\grf\\QualityTest.grf";
			}
			// Each detail row becomes seven cells, Field1 to Field7, in printDataModelList.
			if (dtDetail != null) {
				foreach (DataRow item in dtDetail.Rows) {
					PrintModel pm33 = new PrintModel();
					pm33.Key = "Field1";
					pm33.Value = item["SNO"].ToString();
					PrintModel pm34 = new PrintModel();
					pm34.Key = "Field2";
					pm34.Value = item["ItemName"].ToString();
					PrintModel pm35 = new PrintModel();
					pm35.Key = "Field3";
					pm35.Value = item["InsDevice"].ToString();
					PrintModel pm36 = new PrintModel();
					pm36.Key = "Field4";
					PrintModel pm37 = new PrintModel();
					pm37.Key = "Field5";
					//特性类型 1:数值型 2:文本型
					if (item["ISItemType"].ToString() == "1") {
						pm36.Value = "范围";
						pm37.Value = item["MinValue"].ToString() + "~" + item["MaxValue"].ToString();
					}
					else {
						pm36.Value = "文本";
						pm37.Value = item["IndexReq"].ToString();
					}
					PrintModel pm38 = new PrintModel();
					pm38.Key = "Field6";
					pm38.Value = item["QualityValue"].ToString();
					PrintModel pm39 = new PrintModel();
					pm39.Key = "Field7";
					pm39.Value = item["QualityResult"].ToString();
					List<PrintModel> arr = new List<PrintModel>();
					arr.Add(pm33);
					arr.Add(pm34);
					arr.Add(pm35);
					arr.Add(pm36);
					arr.Add(pm37);
					arr.Add(pm38);
					arr.Add(pm39);
					PrintDataModel pdm = new PrintDataModel();
					pdm.ListPrintData = arr;
					pprinthelp.printDataModelList.Add(pdm);
				}
			}
			// Each incoming-material row becomes seven cells, Field1 to Field7, in
			// printDataModelList2; the Field keys restart at 1 in every list.
			if (dtComingMaterialDetail.Rows.Count > 0) {
				foreach (DataRow item in dtComingMaterialDetail.Rows) {
					PrintModel pm40 = new PrintModel();
					pm40.Key = "Field1";
					pm40.Value = item["PMNo"].ToString();
					PrintModel pm41 = new PrintModel();
					pm41.Key = "Field2";
					pm41.Value = item["PMName"].ToString();
					PrintModel pm42 = new PrintModel();
					pm42.Key = "Field3";
					pm42.Value = item["PMType"].ToString();
					PrintModel pm43 = new PrintModel();
					pm43.Key = "Field4";
					pm43.Value = item["InspectionQty"].ToString();
					PrintModel pm44 = new PrintModel();
					pm44.Key = "Field5";
					pm44.Value = item["StyleNo"].ToString();
					PrintModel pm45 = new PrintModel();
					pm45.Key = "Field6";
					pm45.Value = item["UnitName"].ToString();
					PrintModel pm46 = new PrintModel();
					pm46.Key = "Field7";
					pm46.Value = item["ProductNumber"].ToString();
					List<PrintModel> arr = new List<PrintModel>();
					arr.Add(pm40);
					arr.Add(pm41);
					arr.Add(pm42);
					arr.Add(pm43);
					arr.Add(pm44);
					arr.Add(pm45);
					arr.Add(pm46);
					PrintDataModel pdm = new PrintDataModel();
					pdm.ListPrintData = arr;
					pprinthelp.printDataModelList2.Add(pdm);
				}
			}
			// Each approval row becomes five cells, Field1 to Field5, in printDataModelList3, kept
			// in the query's id order.
			if (dtApproveHeader.Rows.Count > 0) {
				foreach (DataRow item in dtApproveHeader.Rows) {
					PrintModel pm47 = new PrintModel();
					pm47.Key = "Field1";
					pm47.Value = item["ApproveResult"].ToString();
					PrintModel pm48 = new PrintModel();
					pm48.Key = "Field2";
					pm48.Value = item["Approver"].ToString();
					PrintModel pm49 = new PrintModel();
					pm49.Key = "Field3";
					pm49.Value = item["ApproveTime"].ToString();
					PrintModel pm50 = new PrintModel();
					pm50.Key = "Field4";
					pm50.Value = item["ApproveRemark"].ToString();
					PrintModel pm51 = new PrintModel();
					pm51.Key = "Field5";
					pm51.Value = item["Department"].ToString();
					List<PrintModel> arr = new List<PrintModel>();
					arr.Add(pm47);
					arr.Add(pm48);
					arr.Add(pm49);
					arr.Add(pm50);
					arr.Add(pm51);
					PrintDataModel pdm = new PrintDataModel();
					pdm.ListPrintData = arr;
					pprinthelp.printDataModelList3.Add(pdm);
				}
			}
			// The template path and all lists must be set before this call, since it is the last
			// step and nothing is added after it.
			pprinthelp.StartPrint();
		}
	}
}
