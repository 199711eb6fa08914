// Stand-in for FreeSql: the query, insert, update and transaction interfaces the program calls.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FreeSql;

public interface IFreeSql
{
    ISelect<T1> Select<T1>() where T1 : class;
    IInsert<T1> Insert<T1>(T1 source) where T1 : class;
    IUpdate<T1> Update<T1>() where T1 : class;
    void Transaction(Action handler);
}

namespace FreeSql
{
    public interface ISelect<T1> where T1 : class
    {
        ISelect<T1> Where(Expression<Func<T1, bool>> exp);
        ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp);
        List<T1> ToList();
        T1 ToOne();
        TReturn ToOne<TReturn>(Expression<Func<T1, TReturn>> select);
        T1 First();
    }

    public interface IInsert<T1> where T1 : class
    {
        long ExecuteIdentity();
    }

    public interface IUpdate<T1> where T1 : class
    {
        IUpdate<T1> SetSource(T1 source);
        IUpdate<T1> SetSource(IEnumerable<T1> source);
        IUpdate<T1> UpdateColumns(Expression<Func<T1, object>> columns);
        int ExecuteAffrows();
    }
}
