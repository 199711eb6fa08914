/*
 * Hands out blocks of daily serial numbers kept in Serial_Number_Info, with one counter row per
 * code, code name and day. Each call either creates today's row holding the requested count, or
 * adds the count to the existing row and reads the new total back. It then builds the serials as
 * code, date and a zero-padded index over the reserved range.
 */
using CYTELIO.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace CYTELIO
{
    static class CreateSerialNumber
    {
        /// <summary>
        /// Doubles single quotes so the values can sit inside the quoted SQL filters below; null
        /// passes through unchanged.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds @p0 to the count of row @p1 and gives the new count; the update holds the row
        /// until the transaction commits.
        /// </summary>
        private const string AddNumber = "update Serial_Number_Info set Number=Number+@p0 where ID=@p1; select Number from Serial_Number_Info where ID=@p1";

        /// <summary>
        /// 查询序列
        /// </summary>
        public static  List<string> InsertNumber(int num,string codeName, string code)
        {
            List<string> SerialNumberList = new List<string>();
            // Filtering on today's yyyyMMdd date makes each counter restart every day.
            string dddate = DateTime.Now.ToString("yyyyMMdd");
            PublicModelTables ModelOPer = new PublicModelTables("Serial_Number_Info");
            {
                DataTable dt_Task_Plan = ModelOPer.get_list(" and CreateTime='" + dddate + "' and Code='"+ Escape(code) + "' and CodeName='"+ Escape(codeName) + "'", " order by CreateTime desc", 100);
                Dictionary<string, string> m_plan_list = new Dictionary<string, string>();
                int m_num = 0;
                // With no row for today, the new row stores num as its count and the indices run
                // from 0 to num minus 1.
                if (dt_Task_Plan.Rows.Count == 0)
                {
                    m_plan_list.Add("CreateTime", dddate);
                    m_plan_list.Add("CodeName", codeName);
                    m_plan_list.Add("Code", code.ToString());
                    m_plan_list.Add("Number", num.ToString());
                    if (ModelOPer.insert_db(m_plan_list) == 0)
                    {
                        return null;
                    }
                }
                else
                {
                    // Only the first column of the first matching row is used, taken as the row's
                    // ID.
                    string ID = dt_Task_Plan.Rows[0][0].ToString();
                    // The count is raised and read back in one transaction, so stations drawing at
                    // the same time wait on the row and never get the same count.
                    DataTable dt_Number = ModelOPer.get_sql_list(AddNumber, new Dictionary<string, string> { { "@p0", num.ToString() }, { "@p1", ID } });
                    if (dt_Number.Rows.Count == 0)
                    {
                        return null;
                    }
                    // The read-back total minus num is the old count: a stored 5 with num 3 gives
                    // 8, m_num 5 and indices 5 to 7, padded to 0005 through 0007. The cast needs
                    // the column to come back as an int.
                    m_num = (int)dt_Number.Rows[0][0] - num;
                }
                // PadLeft never truncates, so indices past 9999 simply grow longer.
                for (int i = m_num; i < (num + m_num); i++)
                {
                    SerialNumberList.Add(code.ToString() + dddate + i.ToString().PadLeft(4, '0'));
                }
            }
            return SerialNumberList;
        }


        /// <summary>
        /// Takes the code and the pad width for this code name from Composition_Code_Info. An
        /// unknown name gives an empty list, while a failed insert or an empty read-back gives
        /// null.
        /// </summary>
        public static List<string> InsertNumber(string codeNmae, int num)
        {
            List<string> SerialNumberList = new List<string>();
            string dddate = DateTime.Now.ToString("yyyyMMdd");
            PublicModelTables modeloper_Compos = new PublicModelTables("Serial_Number_Info");
            PublicModelTables modeloper_Code = new PublicModelTables("Composition_Code_Info");

            Dictionary<string, string> dicCodeinfo = modeloper_Code.get_item(" and CodeName='" + Escape(codeNmae) + "'", 0);
            if (dicCodeinfo.Count > 0)
            {
                string code = dicCodeinfo["Code"];
                int SnCount = Convert.ToInt32(dicCodeinfo["SnCount"]);
                DataTable dt_Task_Plan = modeloper_Compos.get_list(" and CreateTime='" + dddate + "' and Code='" + Escape(code) + "' and CodeName='" + Escape(codeNmae) + "'", " order by CreateTime desc", 100);
                Dictionary<string, string> m_plan_list = new Dictionary<string, string>();
                int m_num = 0;
                if (dt_Task_Plan.Rows.Count == 0)
                {
                    m_plan_list.Add("CreateTime", dddate);
                    m_plan_list.Add("CodeName", codeNmae);
                    m_plan_list.Add("Code", code.ToString());
                    m_plan_list.Add("Number", num.ToString());
                    if (modeloper_Compos.insert_db(m_plan_list) == 0)
                    {
                        return null;
                    }
                }
                else
                {
                    string ID = dt_Task_Plan.Rows[0][0].ToString();
                    DataTable dt_Number = modeloper_Compos.get_sql_list(AddNumber, new Dictionary<string, string> { { "@p0", num.ToString() }, { "@p1", ID } });
                    if (dt_Number.Rows.Count == 0)
                    {
                        return null;
                    }
                    m_num = (int)dt_Number.Rows[0][0] - num;
                }
                // Shifts the range to start at 1: a new row with num 3 gives 1 to 3, and a stored
                // 5 plus 3 gives 6 to 8.
                m_num++;
                for (int i = m_num; i < (num + m_num); i++)
                {
                    SerialNumberList.Add(code.ToString() + dddate + i.ToString().PadLeft(SnCount, '0'));
                }
            }

            return SerialNumberList;
        }
    }
}
