// Stand-in for FreeSql: a query on two tables, run in memory on their loaded rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 两表查询
    /// </summary>
    internal class SelectQuery<T1, T2> : ISelect<T1, T2> where T1 : class where T2 : class, new()
    {
        private readonly List<T1> left;
        private readonly List<T2> right;
        private List<(T1 A, T2 B)> pairs;

        public SelectQuery(List<T1> left, List<T2> right)
        {
            this.left = left;
            this.right = right;
            pairs = left.SelectMany(a => right.Select(b => (a, b))).ToList();
        }

        public ISelect<T1, T2> InnerJoin(Expression<Func<T1, T2, bool>> exp)
        {
            return Where(exp);
        }

        /// <summary>
        /// Rebuilds the pairs from the full tables, so any Where or join applied earlier is
        /// dropped, unlike FreeSql, which keeps every condition already added.
        /// </summary>
        public ISelect<T1, T2> LeftJoin(Expression<Func<T1, T2, bool>> exp)
        {
            var condition = exp.Compile();
            pairs = left.SelectMany(a =>
            {
                var matched = right.Where(b => FreeSqlInstance.Matches(() => condition(a, b))).Select(b => (a, b)).ToList();
                return matched.Count > 0 ? matched : new List<(T1, T2)> { (a, new T2()) };
            }).ToList();
            return this;
        }

        public ISelect<T1, T2> Where(Expression<Func<T1, T2, bool>> exp)
        {
            var condition = exp.Compile();
            pairs = pairs.Where(p => FreeSqlInstance.Matches(() => condition(p.A, p.B))).ToList();
            return this;
        }

        public ISelect<T1, T2> WhereIf(bool condition, Expression<Func<T1, T2, bool>> exp)
        {
            return condition ? Where(exp) : this;
        }

        public List<T1> ToList(bool includeNestedMembers = false)
        {
            return pairs.Select(p => p.A).ToList();
        }

        public List<TReturn> ToList<TReturn>(Expression<Func<T1, T2, TReturn>> select)
        {
            var projection = select.Compile();
            return pairs.Select(p => projection(p.A, p.B)).ToList();
        }
    }
}
