/*
 * Numbers four members 1 to 4; the Description text of each one differs from its member name.
 */
using System.ComponentModel;

namespace CYTELIO.Models.EnumModel
{
    public enum MuduleEnum
    {

        [Description("模组条码")]
        模组入箱 = 1,
        [Description("BMS码")]
        BMS安装 = 2,
        [Description("上盖码")]
        上盖安装 = 3,
        [Description("模组条码")]
        配件安装 = 4,
   
    }

}
