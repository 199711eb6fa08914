/*
 * Sets the inherited table_name from the constructor, one instance per table.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    public class PublicModelTables : _adoModel_MSSQL
    {
        public PublicModelTables(string table) { table_name = table; }
    }
}
