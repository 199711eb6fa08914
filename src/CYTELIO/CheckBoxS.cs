/*
 * Declares a callback type that receives a nullable boolean checkbox state, plus an enum of six
 * checkbox display styles.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// CheckBox委托，用来捕获CheckBox的状态变化
    /// state：CheckBox的状态  
    /// </summary>  
    public delegate void CheckBoxClickedHandler(bool? state);

    /// <summary>  
    /// CheckBox显示风格  
    /// </summary>  
    public enum CheckStyle
    {
        style1,
        style2,
        style3,
        style4,
        style5,
        style6
    }
}
