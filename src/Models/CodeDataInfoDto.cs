/*
 * Plain data carriers for code records. CodeDataInfoDto holds every value as a string,
 * CodeDataInfoSortDto adds nullable ordering fields, CodeDataColCalcInfo pairs a column key/value
 * with optional max and min column names, and CodeDataTabDto names a tab with its main code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Models
{
    public class CodeDataInfoDto
    {
        public string codeType { get; set; }
        public string codeContent { get; set; }
        public string productionType { get; set; }
        public string productionCode { get; set; }
        public string stationCode { get; set; }
        public string stationName { get; set; }
        public string parameterName { get; set; }
        /// <summary>
        /// The value and its limits are strings, so any numeric comparison needs parsing first.
        /// </summary>
        public string parameterValue { get; set; }
        public string mesResult { get; set; }
        public string parameterValueMax { get; set; }
        public string parameterValueMin { get; set; }

        /// <summary>
        /// productCode and productionCode are separate properties that differ in more than case, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public string productCode { get; set; }
        public string operatorName { get; set; }
        public string operationTime { get; set; }
    }

    public class CodeDataInfoSortDto : CodeDataInfoDto
    {
        /// <summary>
        /// 排序号
        /// </summary>
        public int? SN { get; set; }

        public long? Id { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortName { get; set; }
    }
    public class CodeDataColCalcInfo
    {
        public KeyValuePair<string, string> ColName { get; set; }
        public string MaxColName { get; set; }
        public string MinColName { get; set; }

        /// <summary>
        /// The optional names default to the empty string, not null. For example, new
        /// CodeDataColCalcInfo(kv) leaves both MaxColName and MinColName as "".
        /// </summary>
        public CodeDataColCalcInfo(KeyValuePair<string, string> colName, string maxColName = "", string minColName = "")
        {
            this.ColName = colName;
            this.MaxColName = maxColName;
            this.MinColName = minColName;
        }
    }

    public class CodeDataTabDto
    {
        public string TabName { get; set; }
        public string MainCode { get; set; }
    }
}
