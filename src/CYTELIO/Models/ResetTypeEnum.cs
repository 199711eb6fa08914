/*
 * Lists reset modes, from never resetting to resetting daily, monthly or yearly, numbered 1 to 4,
 * each with description text.
 */
using System.ComponentModel;

namespace CYTELIO.Models
{
    /// <summary>
    /// 归零方式
    /// </summary>
    public enum ResetTypeEnum
    {
        [Description("不归零")]
        NotZero = 1,
        [Description("按日归零")]
        Day = 2,
        [Description("按月归零")]
        Month = 3,

        [Description("按年归零")]
        Year = 4
    }
}
