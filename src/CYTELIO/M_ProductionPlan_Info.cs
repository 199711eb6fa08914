using FreeSql.DataAnnotations;

namespace CYTELIO
{
    public class M_ProductionPlan_Info : _adoModel_MSSQL
    {
        public M_ProductionPlan_Info()
        {
            table_name = "ProductionPlan_Info";//table
        }
    }
    /// <summary>
    /// Mapped by FreeSql to the same table that M_ProductionPlan_Info reads through _adoModel_MSSQL.
    /// </summary>
    [Table(Name = "ProductionPlan_Info")]
    public class ProductionPlan_Info_Model
    {
        public int id { get; set; }
        public string ProductionPlan_Code { get; set; }
        public int ProductionPlan_Qty { get; set; }
        public int Production_Qty { get; set; }
        public int ProdFinish_Qty { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
    }
}
