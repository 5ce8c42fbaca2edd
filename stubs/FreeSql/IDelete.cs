// Stand-in for FreeSql: a delete of the rows that match.
using System;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 删除
    /// </summary>
    public interface IDelete<T1> where T1 : class
    {
        IDelete<T1> Where(Expression<Func<T1, bool>> exp);

        int ExecuteAffrows();
    }
}
