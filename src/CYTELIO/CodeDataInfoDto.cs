using System.Collections.Generic;

namespace CYTELIO
{
    /// <summary>
    /// 数采数据
    /// </summary>
    public class CodeDataInfoDto
    {

        /// <summary>
        /// 条码类型
        /// </summary>
        public string codeType { get; set; }
        /// <summary>
        /// 条码内容
        /// </summary>
        public string codeContent { get; set; }
        /// <summary>
        /// 工站字段名
        /// </summary>
        public string stationName { get; set; }
        /// <summary>
        /// 采集项名称
        /// </summary>
        public string parameterName { get; set; }
        /// <summary>
        /// 采集实际值
        /// </summary>
        public string parameterValue { get; set; }
        /// <summary>
        /// 检查结果 OK/NG
        /// </summary>
        public string mesResult { get; set; }
        /// <summary>
        ///  检查上限值
        /// </summary>
        public string parameterValueMax { get; set; }
        /// <summary>
        ///  检查下限值
        /// </summary>
        public string parameterValueMin { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string productCode { get; set; }
        /// <summary>
        /// 操作员名
        /// </summary>
        public string operatorName { get; set; }
        /// <summary>
        /// 采集时间
        /// </summary>
        public string operationTime { get; set; }

        public string production_code { get; set; }
    }
    /// <summary>
    /// 数采数据
    /// </summary>
    public class CodeDataInfoSortDto : CodeDataInfoDto
    {
        /// <summary>
        /// 序列值
        /// </summary>
        public int? SN { get; set; }
        /// <summary>
        /// 排序名(工站名)
        /// </summary>
        public string SortName { get; set; }
    }
    /// <summary>
    /// 数采数据 拼凑table 用
    /// </summary>
    public class CodeDataColCalcInfo
    {
        /// <summary>
        /// 区分于 cell 
        /// </summary>
        public KeyValuePair<string, string> ColName { get; set; }
        /// <summary>
        /// Empty string when the constructor is not given one, never null by default.
        /// </summary>
        public string MaxColName { get; set; }
        public string MinColName { get; set; }
        /// <summary>
        /// Arguments are the column pair first, then the optional upper and lower limit column
        /// names.
        /// </summary>
        public CodeDataColCalcInfo(KeyValuePair<string, string> colName, string maxColName = "", string minColName = "")
        {

            ColName = colName;
            MaxColName = maxColName;
            MinColName = minColName;
        }
    }
}
