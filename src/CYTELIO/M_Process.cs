/*
 * Model bound to the process table through the table_name of _adoModel_MSSQL.
 */
namespace CYTELIO
{
    public class M_Process : _adoModel_MSSQL
    {
        public M_Process()
        {
            table_name = "process";
        }
    }
}
