/*
 * Numbers device kinds 1 to 4, each with display text; the default value 0 matches no member.
 */
using System.ComponentModel;

namespace CYTELIO.Models.EnumModel
{
    public enum ModelType
    {
        [Description("扫码枪")]
        扫码枪=1,
        [Description("扭力枪")]
        扭力枪=2,

        [Description("ocv测试仪")]
        ocv测试仪 =3,

        [Description("气密性测试仪")]
        气密性测试仪 = 4
    }
}
