// Stand-in for FreeSql: the mapping attributes, paging base, provider enum and builder the program uses.
using System;

namespace FreeSql.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public bool IsIdentity { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsIgnore { get; set; }
    }
}

namespace FreeSql.Internal.Model
{
    public class BasePagingInfo
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
    }
}

namespace FreeSql
{
    public enum DataType
    {
        SqlServer = 1
    }

    public class FreeSqlBuilder
    {
        private string _connectionString;

        /// <summary>
        /// dataType is ignored; Build always gives the SQL Server provider, while FreeSql picks the
        /// provider by it.
        /// </summary>
        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString)
        {
            _connectionString = connectionString;
            return this;
        }

        public IFreeSql Build()
        {
            return new SqlServerProvider(_connectionString);
        }
    }
}
