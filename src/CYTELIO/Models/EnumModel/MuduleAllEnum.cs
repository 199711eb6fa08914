/*
 * Numbers eight members from 1 to 8, each with DescriptionAttribute text equal to its member name;
 * the default value 0 matches none of them.
 */
using System.ComponentModel;

namespace CYTELIO.Models.EnumModel
{
    public enum MuduleAllEnum
    {
        [Description("模组条码")]
        模组条码 = 1,
        [Description("BMS码")]
        BMS码 = 2,
        [Description("上盖码")]
        上盖码 = 3, 
        [Description("箱体条码")]
        箱体条码 = 4,
        [Description("扭力值")]
        扭力值 = 5,
        [Description("旋转角度")]
        旋转角度 = 6,
        [Description("检测数量")]
        检测数量 = 7,
        [Description("配件码")]
        配件码 = 8,
    }
}
