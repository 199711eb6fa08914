/*
 * Lists port connection kinds numbered 1 to 6, each with DescriptionAttribute text; no member has
 * the default value 0.
 */
using System.ComponentModel;

//EsopPortType.cs
//EsopPortType枚举类

namespace CYTELIO.Models.EnumModel
{
    public enum EsopPortType
    {
        [Description("Socket")]
        Socket = 1,
        [Description("WebSocket")]
        WebSocket = 2,
        [Description("COM")]
        COM = 3,
        [Description("NFS")]
        NFS = 4,
        [Description("HTTP")]
        HTTP = 5,
        [Description("测试仪")]
        测试仪=6
    }
}
