// Stand-in for FreeSql: maps entities to tables and runs Select/Insert/Update as T-SQL through System.Data.SqlClient.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using FreeSql.DataAnnotations;

namespace FreeSql
{
    internal class SqlServerProvider : IFreeSql
    {
        /// <summary>
        /// FreeSql has no such hook and reports commands through its Aop events instead; here, when
        /// set, Trace gets each command just before it runs.
        /// </summary>
        internal static Action<SqlCommand> Trace = null;
        [ThreadStatic]
        private static SqlTransaction _tran;
        private readonly string _connectionString;

        public SqlServerProvider(string connectionString)
        {
            _connectionString = connectionString;
        }

        public ISelect<T1> Select<T1>() where T1 : class
        {
            return new SelectQuery<T1>(this);
        }

        public IInsert<T1> Insert<T1>(T1 source) where T1 : class
        {
            return new InsertCommand<T1>(this, source);
        }

        public IUpdate<T1> Update<T1>() where T1 : class
        {
            return new UpdateCommand<T1>(this);
        }

        public void Transaction(Action handler)
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                var tran = conn.BeginTransaction();
                _tran = tran;
                try
                {
                    handler();
                }
                catch
                {
                    tran.Rollback();
                    throw;
                }
                finally
                {
                    _tran = null;
                }
                tran.Commit();
            }
        }

        internal static SqlCommand Command(string sql, List<SqlParameter> ps)
        {
            var cmd = new SqlCommand(sql);
            cmd.Parameters.AddRange(ps.Select(p => new SqlParameter(p.ParameterName, p.Value)).ToArray());
            return cmd;
        }

        // Runs the commands on the current transaction's connection, or on one new connection.
        internal List<R> Run<R>(List<SqlCommand> cmds, Func<SqlCommand, R> exec)
        {
            if (Trace != null)
            {
                cmds.ForEach(Trace);
            }
            var tran = _tran;
            var conn = tran != null ? tran.Connection : new SqlConnection(_connectionString);
            try
            {
                if (tran == null)
                {
                    conn.Open();
                }
                var results = new List<R>();
                foreach (var cmd in cmds)
                {
                    cmd.Connection = conn;
                    cmd.Transaction = tran;
                    results.Add(exec(cmd));
                    cmd.Dispose();
                }
                return results;
            }
            finally
            {
                if (tran == null)
                {
                    conn.Dispose();
                }
            }
        }

        internal static object Fill(object target, IDataRecord record)
        {
            var props = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < record.FieldCount; i++)
            {
                var prop = props.FirstOrDefault(p => p.CanWrite && string.Equals(p.Name, record.GetName(i), StringComparison.OrdinalIgnoreCase));
                var value = record.GetValue(i);
                if (prop != null && value != DBNull.Value)
                {
                    prop.SetValue(target, ConvertTo(value, prop.PropertyType));
                }
            }
            return target;
        }

        private static object ConvertTo(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return value is string s ? Enum.Parse(t, s) : Enum.ToObject(t, value);
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }

    internal class TableInfo
    {
        private static readonly ConcurrentDictionary<Type, TableInfo> Cache = new ConcurrentDictionary<Type, TableInfo>();
        public string Name;
        public List<PropertyInfo> Columns;
        public PropertyInfo Key;
        public List<PropertyInfo> Identities;

        public static TableInfo Get(Type type)
        {
            return Cache.GetOrAdd(type, t =>
            {
                var info = new TableInfo { Name = t.GetCustomAttribute<TableAttribute>()?.Name ?? t.Name };
                info.Columns = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsScalar(p.PropertyType)
                        && p.GetCustomAttribute<ColumnAttribute>()?.IsIgnore != true)
                    .ToList();
                info.Key = info.Columns.FirstOrDefault(p => p.GetCustomAttribute<ColumnAttribute>()?.IsPrimary == true)
                    ?? info.Columns.FirstOrDefault(p => string.Equals(p.Name, "Id", StringComparison.OrdinalIgnoreCase));
                info.Identities = info.Columns.Where(p => p.GetCustomAttribute<ColumnAttribute>()?.IsIdentity == true).ToList();
                return info;
            });
        }

        // Navigation and collection properties are not columns.
        private static bool IsScalar(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }
    }

    internal class SelectQuery<T1> : ISelect<T1> where T1 : class
    {
        private readonly SqlServerProvider _db;
        private readonly List<string> _where = new List<string>();
        private readonly List<SqlParameter> _ps = new List<SqlParameter>();

        public SelectQuery(SqlServerProvider db)
        {
            _db = db;
        }

        public ISelect<T1> Where(Expression<Func<T1, bool>> exp)
        {
            _where.Add(new WhereBuilder(_ps, exp.Parameters[0]).Predicate(exp.Body));
            return this;
        }

        public ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp)
        {
            return condition ? Where(exp) : this;
        }

        public List<T1> ToList()
        {
            return Query(false, r => (T1)SqlServerProvider.Fill(Activator.CreateInstance(typeof(T1)), r));
        }

        public T1 ToOne()
        {
            return Query(true, r => (T1)SqlServerProvider.Fill(Activator.CreateInstance(typeof(T1)), r)).FirstOrDefault();
        }

        public T1 First()
        {
            return ToOne();
        }

        // new Dto() / new Dto { X = a.Y }: same-named columns fill the Dto, then the bindings apply;
        // new T1 { ... } takes the bindings only; any other selector runs over the row's entity.
        public TReturn ToOne<TReturn>(Expression<Func<T1, TReturn>> select)
        {
            // FreeSql turns the selector into the SQL column list; this stub instead reads every
            // mapped column and applies the selector in memory to the filled entity or Dto.
            var init = select.Body as MemberInitExpression;
            var newExp = init?.NewExpression ?? select.Body as NewExpression;
            if (newExp == null || newExp.Arguments.Count > 0)
            {
                var f = select.Compile();
                return Query(true, r => f((T1)SqlServerProvider.Fill(Activator.CreateInstance(typeof(T1)), r))).FirstOrDefault();
            }
            var bindings = (init != null ? init.Bindings.Cast<MemberAssignment>() : Enumerable.Empty<MemberAssignment>())
                .Select(b => new { Prop = (PropertyInfo)b.Member, Get = Expression.Lambda(b.Expression, select.Parameters).Compile() })
                .ToList();
            return Query(true, r =>
            {
                var result = Activator.CreateInstance(typeof(TReturn));
                if (typeof(TReturn) != typeof(T1))
                {
                    SqlServerProvider.Fill(result, r);
                }
                if (bindings.Count > 0)
                {
                    var entity = SqlServerProvider.Fill(Activator.CreateInstance(typeof(T1)), r);
                    bindings.ForEach(b => b.Prop.SetValue(result, b.Get.DynamicInvoke(entity)));
                }
                return (TReturn)result;
            }).FirstOrDefault();
        }

        private List<R> Query<R>(bool top1, Func<IDataRecord, R> map)
        {
            var table = TableInfo.Get(typeof(T1));
            var sql = "SELECT " + (top1 ? "TOP 1 " : "") + string.Join(", ", table.Columns.Select(c => "a.[" + c.Name + "]"))
                + " FROM [" + table.Name + "] a";
            if (_where.Count > 0)
            {
                sql += " WHERE " + string.Join(" AND ", _where.Select(w => "(" + w + ")"));
            }
            var cmd = SqlServerProvider.Command(sql, _ps);
            return _db.Run(new List<SqlCommand> { cmd }, c =>
            {
                var list = new List<R>();
                using (var reader = c.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(map(reader));
                    }
                }
                return list;
            })[0];
        }
    }

    internal class InsertCommand<T1> : IInsert<T1> where T1 : class
    {
        private readonly SqlServerProvider _db;
        private readonly T1 _source;

        public InsertCommand(SqlServerProvider db, T1 source)
        {
            _db = db;
            _source = source;
        }

        public long ExecuteIdentity()
        {
            var table = TableInfo.Get(typeof(T1));
            var cols = table.Columns.Where(c => !table.Identities.Contains(c)).ToList();
            var ps = cols.Select(c => new SqlParameter("@" + c.Name + "_0", c.GetValue(_source) ?? DBNull.Value)).ToList();
            var sql = "INSERT INTO [" + table.Name + "](" + string.Join(", ", cols.Select(c => "[" + c.Name + "]"))
                + ") VALUES(" + string.Join(", ", ps.Select(p => p.ParameterName)) + "); SELECT SCOPE_IDENTITY()";
            var id = _db.Run(new List<SqlCommand> { SqlServerProvider.Command(sql, ps) }, c => c.ExecuteScalar())[0];
            return id == null || id == DBNull.Value ? 0 : Convert.ToInt64(id);
        }
    }

    internal class UpdateCommand<T1> : IUpdate<T1> where T1 : class
    {
        private readonly SqlServerProvider _db;
        private readonly List<T1> _sources = new List<T1>();
        private List<string> _columns;

        public UpdateCommand(SqlServerProvider db)
        {
            _db = db;
        }

        public IUpdate<T1> SetSource(T1 source)
        {
            _sources.Add(source);
            return this;
        }

        public IUpdate<T1> SetSource(IEnumerable<T1> source)
        {
            _sources.AddRange(source);
            return this;
        }

        // a => new { a.X, a.Y } or a => a.X
        public IUpdate<T1> UpdateColumns(Expression<Func<T1, object>> columns)
        {
            var body = columns.Body is UnaryExpression u ? u.Operand : columns.Body;
            var members = body is NewExpression n ? n.Arguments : new List<Expression> { body }.AsReadOnly();
            _columns = members.Select(m => ((MemberExpression)m).Member.Name).ToList();
            return this;
        }

        public int ExecuteAffrows()
        {
            if (_sources.Count == 0)
            {
                return 0;
            }
            var table = TableInfo.Get(typeof(T1));
            if (table.Key == null)
            {
                throw new InvalidOperationException(table.Name + " has no primary key");
            }
            var cols = table.Columns.Where(c => c != table.Key && !table.Identities.Contains(c)
                && (_columns == null || _columns.Contains(c.Name))).ToList();
            // FreeSql can batch several sources into one UPDATE statement; this stub sends one
            // UPDATE per source and returns the sum of their affected-row counts.
            var cmds = _sources.Select(s =>
            {
                var ps = cols.Concat(new[] { table.Key })
                    .Select((c, i) => new SqlParameter("@p_" + i, c.GetValue(s) ?? DBNull.Value)).ToList();
                var sql = "UPDATE [" + table.Name + "] SET " + string.Join(", ", cols.Select((c, i) => "[" + c.Name + "] = @p_" + i))
                    + " WHERE ([" + table.Key.Name + "] = @p_" + cols.Count + ")";
                return SqlServerProvider.Command(sql, ps);
            }).ToList();
            return _db.Run(cmds, c => c.ExecuteNonQuery()).Sum();
        }
    }
}
