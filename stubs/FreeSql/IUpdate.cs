// Stand-in for FreeSql: an update by key.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 更新
    /// </summary>
    public interface IUpdate<T1> where T1 : class
    {
        /// <summary>
        /// Writes every column of each row.
        /// </summary>
        IUpdate<T1> SetSource(IEnumerable<T1> source);

        /// <summary>
        /// Writes only the columns whose value ignoreColumns does not keep out.
        /// </summary>
        IUpdate<T1> SetSourceIgnore(T1 source, Func<object, bool> ignoreColumns);

        IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> column, TMember value);

        IUpdate<T1> Where(Expression<Func<T1, bool>> exp);

        int ExecuteAffrows();
    }
}
