// Stand-in for FreeSql: a query on three tables.
using System;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 三表查询, starting from every triple of rows.
    /// </summary>
    public interface ISelect<T1, T2, T3> where T1 : class where T2 : class where T3 : class
    {
        ISelect<T1, T2, T3> InnerJoin(Expression<Func<T1, T2, T3, bool>> exp);

        ISelect<T1, T2, T3> Where(Expression<Func<T1, T2, T3, bool>> exp);

        /// <summary>
        /// The T1 of the first triple, or null.
        /// </summary>
        T1 First();
    }
}
