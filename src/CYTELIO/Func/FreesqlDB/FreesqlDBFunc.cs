/*
 * Builds one shared FreeSql instance for SQL Server from GenericHelp.constr on first SqlService
 * access, then reuses it.
 */
using FreeSql;

using System;

namespace CYTELIO.Func.FreesqlDB
{
    public class FreesqlDBFunc
    {
        private static Lazy<IFreeSql> sqliteLazy = new Lazy<IFreeSql>(() => new FreeSqlBuilder()
                  .UseConnectionString(DataType.SqlServer, GenericHelp.constr)
                  .Build());
        public static IFreeSql SqlService => sqliteLazy.Value;

    }

}
