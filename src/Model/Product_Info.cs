/*
 * Maps the Product_Info table through FreeSql. Apart from the auto-increment id, every column is a
 * nullable value or a string, so unset fields persist as null.
 */
using FreeSql.DataAnnotations;
using System;
using System.ComponentModel.DataAnnotations;

namespace Model
{
    /// <summary>
    /// 基础资料:产品参数
    /// </summary>
    [Table(Name = "Product_Info")]
    public class Product_Info
    {
        public DateTime? CreateTime { get; set; }

        [Column(IsIdentity = true)]
        public int id { get; set; }

        /// <summary>
        /// NetWt has no unit of its own. Read it together with NetWtUnit.
        /// </summary>
        public double? NetWt { get; set; }

        public string NetWtUnit { get; set; }

        public string PackageSpecification { get; set; }

        /// <summary>
        /// The category id and category name are both stored on the row. Changing one does not
        /// update the other.
        /// </summary>
        public int? ProductCatagoryID { get; set; }

        public string ProductCatagoryName { get; set; }

        public string ProductCode { get; set; }

        public string ProductName { get; set; }
        /// <summary>
        /// 1：正常，9：删除
        /// </summary>
        public string ProductState { get; set; }

        public string ProductTypeName { get; set; }
        /// <summary>
        /// 1:成品，2：半成品
        /// </summary>
        public string ProductTypes { get; set; }

        public string Remarks { get; set; }

        public string Specification { get; set; }

        public string Unit { get; set; }

        public string UserID { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// ValidDate is nullable, so a product may carry no validity date at all.
        /// </summary>
        public DateTime? ValidDate { get; set; }

    }
}
