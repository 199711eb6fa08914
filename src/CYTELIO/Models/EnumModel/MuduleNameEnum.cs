/*
 * Numbers four members 1 to 4; the first three have Description text identical to their member
 * names.
 */
using System.ComponentModel;

namespace CYTELIO.Models.EnumModel
{
    public enum MuduleNameEnum
    {
        [Description("模组条码")]
        模组条码 = 1,
        [Description("BMS码")]
        BMS码 = 2,
        [Description("上盖码")]
        上盖码 = 3,
        [Description("模组条码")]
        箱体预处理 = 4,

    }
}
