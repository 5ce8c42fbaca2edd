// Stand-in for FreeSql: a query on three tables, run in memory on their loaded rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 三表查询
    /// </summary>
    internal class SelectQuery<T1, T2, T3> : ISelect<T1, T2, T3> where T1 : class where T2 : class where T3 : class
    {
        private List<(T1 A, T2 B, T3 C)> triples;

        public SelectQuery(List<T1> first, List<T2> second, List<T3> third)
        {
            triples = first.SelectMany(a => second.SelectMany(b => third.Select(c => (a, b, c)))).ToList();
        }

        public ISelect<T1, T2, T3> InnerJoin(Expression<Func<T1, T2, T3, bool>> exp)
        {
            return Where(exp);
        }

        public ISelect<T1, T2, T3> Where(Expression<Func<T1, T2, T3, bool>> exp)
        {
            var condition = exp.Compile();
            triples = triples.Where(t => FreeSqlInstance.Matches(() => condition(t.A, t.B, t.C))).ToList();
            return this;
        }

        public T1 First()
        {
            return triples.Select(t => t.A).FirstOrDefault();
        }
    }
}
