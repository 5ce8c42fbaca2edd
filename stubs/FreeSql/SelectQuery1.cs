// Stand-in for FreeSql: a query on one table, run in memory on its loaded rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 单表查询
    /// </summary>
    internal class SelectQuery<T1> : ISelect<T1> where T1 : class
    {
        private readonly List<T1> table;
        private List<T1> rows;

        public SelectQuery(List<T1> table)
        {
            this.table = table;
            rows = table;
        }

        public ISelect<T1> Where(Expression<Func<T1, bool>> exp)
        {
            var condition = exp.Compile();
            rows = rows.Where(r => FreeSqlInstance.Matches(() => condition(r))).ToList();
            return this;
        }

        public ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp)
        {
            return condition ? Where(exp) : this;
        }

        public ISelect<T1> OrderBy<TMember>(Expression<Func<T1, TMember>> column)
        {
            rows = rows.OrderBy(column.Compile()).ToList();
            return this;
        }

        public ISelect<T1> OrderByDescending<TMember>(Expression<Func<T1, TMember>> column)
        {
            rows = rows.OrderByDescending(column.Compile()).ToList();
            return this;
        }

        public ISelect<T1> Distinct()
        {
            rows = rows.GroupBy(r => string.Join("\u001f", TableInfo<T1>.Columns.Select(c => c.GetValue(r) ?? "\u0000")))
                .Select(g => g.First()).ToList();
            return this;
        }

        public ISelect<T1> AsTreeCte()
        {
            var tree = new List<T1>(rows);
            for (int i = 0; i < tree.Count; i++)
            {
                tree.AddRange(ChildrenOf(tree[i], table).Where(c => !tree.Contains(c)).ToList());
            }
            rows = tree;
            return this;
        }

        public List<T1> ToTreeList()
        {
            foreach (var row in rows)
            {
                TableInfo<T1>.Childs.SetValue(row, ChildrenOf(row, rows));
            }
            return rows.Where(r => !rows.Any(p => Equals(TableInfo<T1>.Key.GetValue(p), TableInfo<T1>.Parent.GetValue(r)))).ToList();
        }

        public ISelect<T1> Count(out long count)
        {
            count = rows.Count;
            return this;
        }

        public ISelect<T1> Page(int pageNumber, int pageSize)
        {
            rows = rows.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
            return this;
        }

        public bool Any()
        {
            return rows.Count > 0;
        }

        public T1 First()
        {
            return rows.FirstOrDefault();
        }

        public T1 ToOne()
        {
            return First();
        }

        /// <summary>
        /// includeNestedMembers is ignored here and the rows are returned as they are, while in
        /// FreeSql true also fills the navigation objects of every joined level.
        /// </summary>
        public List<T1> ToList(bool includeNestedMembers = false)
        {
            return rows.ToList();
        }

        public List<TReturn> ToList<TReturn>(Expression<Func<T1, TReturn>> select)
        {
            return rows.Select(select.Compile()).ToList();
        }

        private static List<T1> ChildrenOf(T1 parent, List<T1> candidates)
        {
            var key = TableInfo<T1>.Key.GetValue(parent);
            return candidates.Where(c => key != null && Equals(TableInfo<T1>.Parent.GetValue(c), key)).ToList();
        }
    }
}
