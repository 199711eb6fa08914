/*
 * Model bound to the XPar table through the table_name of _adoModel_MSSQL.
 */
namespace CYTELIO
{
    public class M_XPar : _adoModel_MSSQL
    {
        public M_XPar()
        {
            table_name = "XPar";
        }
    }
}
