/*
 * Points the _adoModel_MSSQL base at table RUL_Sequence by setting table_name in the constructor.
 */
namespace CYTELIO.Models
{
    /// <summary>
    /// 流水号规则
    /// </summary>
    public class M_RUL_Sequence : _adoModel_MSSQL
    {
        public M_RUL_Sequence()
        {
            table_name = "RUL_Sequence";
        }
    }
}
