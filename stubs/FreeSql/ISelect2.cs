// Stand-in for FreeSql: a query on two tables.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 两表查询, starting from every pair of rows.
    /// </summary>
    public interface ISelect<T1, T2> where T1 : class where T2 : class
    {
        ISelect<T1, T2> InnerJoin(Expression<Func<T1, T2, bool>> exp);

        /// <summary>
        /// Keeps each T1 row once with a new empty T2 where none matches.
        /// </summary>
        ISelect<T1, T2> LeftJoin(Expression<Func<T1, T2, bool>> exp);

        ISelect<T1, T2> Where(Expression<Func<T1, T2, bool>> exp);

        ISelect<T1, T2> WhereIf(bool condition, Expression<Func<T1, T2, bool>> exp);

        /// <summary>
        /// The T1 of each pair.
        /// </summary>
        List<T1> ToList(bool includeNestedMembers = false);

        List<TReturn> ToList<TReturn>(Expression<Func<T1, T2, TReturn>> select);
    }
}
