// Stand-in for FreeSql: turns a Where lambda into a T-SQL condition on alias "a" with @p_n parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace FreeSql
{
    internal class WhereBuilder
    {
        private readonly List<SqlParameter> _ps;
        private readonly ParameterExpression _row;

        public WhereBuilder(List<SqlParameter> ps, ParameterExpression row)
        {
            _ps = ps;
            _row = row;
        }

        public string Predicate(Expression e)
        {
            e = Strip(e);
            switch (e.NodeType)
            {
                case ExpressionType.AndAlso:
                case ExpressionType.OrElse:
                    var b = (BinaryExpression)e;
                    return "(" + Predicate(b.Left) + (e.NodeType == ExpressionType.AndAlso ? " AND " : " OR ") + Predicate(b.Right) + ")";
                case ExpressionType.Not:
                    return "NOT (" + Predicate(((UnaryExpression)e).Operand) + ")";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                    return Compare((BinaryExpression)e);
                case ExpressionType.Call:
                    var m = (MethodCallExpression)e;
                    // Only a Contains on a collection is translated here: a.Name.Contains(x),
                    // StartsWith and other string methods on a column end in
                    // NotSupportedException, whereas FreeSql turns them into LIKE conditions.
                    if (m.Method.Name == "Contains" && UsesRow(m))
                    {
                        return In(m);
                    }
                    break;
            }
            if (IsColumn(e))
            {
                return Column(e) + " = 1";
            }
            if (!UsesRow(e))
            {
                return true.Equals(Eval(e)) ? "1 = 1" : "1 = 0";
            }
            throw new NotSupportedException("Where: " + e);
        }

        private string Compare(BinaryExpression b)
        {
            var left = b.Left;
            var right = b.Right;
            if (b.NodeType == ExpressionType.Equal || b.NodeType == ExpressionType.NotEqual)
            {
                var isNull = b.NodeType == ExpressionType.Equal ? " IS NULL" : " IS NOT NULL";
                if (!UsesRow(right) && Eval(right) == null)
                {
                    return Value(left) + isNull;
                }
                if (!UsesRow(left) && Eval(left) == null)
                {
                    return Value(right) + isNull;
                }
            }
            string op;
            switch (b.NodeType)
            {
                case ExpressionType.Equal: op = " = "; break;
                case ExpressionType.NotEqual: op = " <> "; break;
                case ExpressionType.LessThan: op = " < "; break;
                case ExpressionType.LessThanOrEqual: op = " <= "; break;
                case ExpressionType.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return Value(left) + op + Value(right);
        }

        // list.Contains(a.Col) or Enumerable.Contains(list, a.Col) on a captured collection.
        private string In(MethodCallExpression m)
        {
            var list = m.Object ?? m.Arguments[0];
            var item = m.Object != null ? m.Arguments[0] : m.Arguments[1];
            if (UsesRow(list) || list.Type == typeof(string))
            {
                throw new NotSupportedException("Where: " + m);
            }
            var values = ((IEnumerable)Eval(list)).Cast<object>().ToList();
            if (values.Count == 0)
            {
                return "1 = 0";
            }
            return Value(item) + " IN (" + string.Join(", ", values.Select(Parameter)) + ")";
        }

        private string Value(Expression e)
        {
            if (IsColumn(Strip(e)))
            {
                return Column(Strip(e));
            }
            if (UsesRow(e))
            {
                throw new NotSupportedException("Where: " + e);
            }
            return Parameter(Eval(e));
        }

        private string Parameter(object value)
        {
            var name = "@p_" + _ps.Count;
            _ps.Add(new SqlParameter(name, value ?? DBNull.Value));
            return name;
        }

        private bool IsColumn(Expression e)
        {
            return e is MemberExpression m && m.Expression == _row;
        }

        private static string Column(Expression e)
        {
            return "a.[" + ((MemberExpression)e).Member.Name + "]";
        }

        private static Expression Strip(Expression e)
        {
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked)
            {
                e = ((UnaryExpression)e).Operand;
            }
            return e;
        }

        // Constants and captured variables or member chains are read directly; anything else is compiled.
        private static object Eval(Expression e)
        {
            if (e is ConstantExpression c)
            {
                return c.Value;
            }
            if (e is MemberExpression m)
            {
                var target = m.Expression == null ? null : Eval(m.Expression);
                return m.Member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m.Member).GetValue(target);
            }
            return Expression.Lambda(e).Compile().DynamicInvoke();
        }

        private bool UsesRow(Expression e)
        {
            var finder = new RowFinder(_row);
            finder.Visit(e);
            return finder.Found;
        }

        private class RowFinder : ExpressionVisitor
        {
            private readonly ParameterExpression _row;
            public bool Found;

            public RowFinder(ParameterExpression row)
            {
                _row = row;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found |= node == _row;
                return node;
            }
        }
    }
}
