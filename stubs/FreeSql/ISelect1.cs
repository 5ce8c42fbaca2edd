// Stand-in for FreeSql: a query on one table.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 单表查询
    /// </summary>
    public interface ISelect<T1> where T1 : class
    {
        ISelect<T1> Where(Expression<Func<T1, bool>> exp);

        ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp);

        ISelect<T1> OrderBy<TMember>(Expression<Func<T1, TMember>> column);

        ISelect<T1> OrderByDescending<TMember>(Expression<Func<T1, TMember>> column);

        /// <summary>
        /// Drops rows whose column values repeat an earlier row's.
        /// </summary>
        ISelect<T1> Distinct();

        /// <summary>
        /// The rows so far plus all their descendants through the Navigate property.
        /// </summary>
        ISelect<T1> AsTreeCte();

        /// <summary>
        /// Fills each row's children and gives the rows whose parent is not among them.
        /// </summary>
        List<T1> ToTreeList();

        /// <summary>
        /// The count before paging.
        /// </summary>
        ISelect<T1> Count(out long count);

        /// <summary>
        /// Page number from 1.
        /// </summary>
        ISelect<T1> Page(int pageNumber, int pageSize);

        bool Any();

        T1 First();

        T1 ToOne();

        List<T1> ToList(bool includeNestedMembers = false);

        List<TReturn> ToList<TReturn>(Expression<Func<T1, TReturn>> select);
    }
}
