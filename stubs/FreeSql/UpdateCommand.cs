// Stand-in for FreeSql: updates rows by key in one parameterised statement.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace FreeSql
{
    /// <summary>
    /// 更新
    /// </summary>
    internal class UpdateCommand<T1> : IUpdate<T1> where T1 : class, new()
    {
        private readonly FreeSqlInstance db;
        private List<T1> source;
        private Func<object, bool> ignoreColumns = value => false;
        private readonly List<(PropertyInfo Column, object Value)> sets = new List<(PropertyInfo, object)>();
        private Expression<Func<T1, bool>> condition;

        public UpdateCommand(FreeSqlInstance db, List<T1> source)
        {
            this.db = db;
            this.source = source;
        }

        public IUpdate<T1> SetSource(IEnumerable<T1> source)
        {
            this.source = source.ToList();
            return this;
        }

        public IUpdate<T1> SetSourceIgnore(T1 source, Func<object, bool> ignoreColumns)
        {
            this.source = new List<T1> { source };
            this.ignoreColumns = ignoreColumns;
            return this;
        }

        public IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> column, TMember value)
        {
            sets.Add((typeof(T1).GetProperty(((MemberExpression)column.Body).Member.Name), value));
            return this;
        }

        public IUpdate<T1> Where(Expression<Func<T1, bool>> exp)
        {
            // As in Delete, a second Where replaces the first here, while FreeSql joins them with
            // and.
            condition = exp;
            return this;
        }

        /// <summary>
        /// With Where, sets the Set columns on the matching rows; else writes the source rows,
        /// each column as a case on the key.
        /// </summary>
        public int ExecuteAffrows()
        {
            var key = TableInfo<T1>.Key;
            var values = new List<object>();
            List<T1> rows;
            IEnumerable<string> assignments;
            if (condition != null)
            {
                rows = db.Select<T1>().Where(condition).ToList();
                assignments = sets.Select(s => s.Column.Name + " = " + FreeSqlInstance.Param(values, s.Value));
            }
            else
            {
                rows = source;
                assignments = TableInfo<T1>.Columns.Where(c => c != key && rows.Any(r => !ignoreColumns(c.GetValue(r))))
                    .Select(c => c.Name + " = case " + key.Name
                        + string.Concat(rows.Select(r => " when " + FreeSqlInstance.Param(values, key.GetValue(r)) + " then " + FreeSqlInstance.Param(values, c.GetValue(r))))
                        + " end");
            }
            string set = string.Join(", ", assignments);
            if (rows.Count == 0 || set.Length == 0)
            {
                return 0;
            }
            return db.Execute("update " + TableInfo<T1>.Name + " set " + set + FreeSqlInstance.WhereKeys(rows, values), values);
        }
    }
}
