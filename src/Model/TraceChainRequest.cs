using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 单据追溯请求
    /// </summary>
    public class TraceBackRequest
    { 
        /// <summary>
        /// Fuzzys the query.
        /// </summary>
        /// <value>The fuzzy query code.</value>
        public string fuzzyQueryCode { get; set; }
        /// <summary>
        /// Exacts the query.
        /// </summary>
        /// <value>The exact query codes.</value>
        public List<string> exactQueryCodes { get; set; } = new List<string>();
        /// <summary>
        /// Processes the type of the identifier.
        /// </summary>
        /// <value>The type of the process.</value>
        public int? processId { get; set; }
        /// <summary>
        /// Starts the time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime? startTime { get; set; }
        /// <summary>
        /// Ends the time.
        /// </summary>
        /// <value>The end time.</value>
        public DateTime? endTime { get; set; }
        /// <summary>
        /// Gets or sets the production_code.
        /// </summary>
        /// <value>The production_code.</value>
        public string production_code { get; set; }
        /// <summary>
        /// When false, a trace returns everything it finds; when true, only the result. The default
        /// is false.
        /// </summary>
        public bool resultOnly { get; set; } = false;
    }

    /// <summary>
    /// 二维码追溯请求
    /// </summary>
    public class TraceBackCodeRequest: TraceBackRequest
    {
        /// <summary>
        /// Gets or sets the extention code.
        /// 集群码
        /// </summary>
        /// <value>The extention code.</value>
        public string ExtCode { get; set; }

        /// <summary>
        /// Gets or sets the cell code.
        /// 电池条码
        /// </summary>
        /// <value>The cell code.</value>
        public string CellCode { get; set; }

        /// <summary>
        /// Gets or sets the module code.
        /// 模组条码
        /// </summary>
        /// <value>The module code.</value>
        public string ModuleCode { get; set; }

        /// <summary>
        /// Gets or sets the box code.
        /// 簇盒号
        /// </summary>
        /// <value>The box code.</value>
        public string BoxCode { get; set; }

        /// <summary>
        /// Gets or sets the cluster code.
        /// 簇码
        /// </summary>
        /// <value>The cluster code.</value>
        public string ClusterCode { get; set; }
    }
}
