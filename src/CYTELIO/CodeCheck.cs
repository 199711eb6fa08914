/*
 * Holds three lists of code strings, for cells, modules and boxes, each created empty, so a new
 * instance never exposes a null list.
 */
using System.Collections.Generic;

namespace CYTELIO
{
    public class CodeCheck
    {
        /// <summary>
        /// 电芯列表
        /// </summary>
        public List<string> cellCodes { get; set; } = new List<string>();
        /// <summary>
        /// 模组列表
        /// </summary>
        public List<string> muduleCodes { get; set; } = new List<string>();
        /// <summary>
        /// 箱体列表
        /// </summary>
        public List<string> boxCodes { get; set; } = new List<string>();
    }
}
