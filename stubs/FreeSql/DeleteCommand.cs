// Stand-in for FreeSql: deletes the matching rows by key in one parameterised statement.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FreeSql
{
    /// <summary>
    /// 删除
    /// </summary>
    internal class DeleteCommand<T1> : IDelete<T1> where T1 : class, new()
    {
        private readonly FreeSqlInstance db;
        private Expression<Func<T1, bool>> condition = row => false;

        public DeleteCommand(FreeSqlInstance db)
        {
            this.db = db;
        }

        public IDelete<T1> Where(Expression<Func<T1, bool>> exp)
        {
            condition = exp;
            return this;
        }

        public int ExecuteAffrows()
        {
            // Unlike FreeSql, which sends the condition as SQL, this stub filters in memory, then
            // deletes by key.
            var rows = db.Select<T1>().Where(condition).ToList();
            var values = new List<object>();
            return rows.Count == 0 ? 0 : db.Execute("delete from " + TableInfo<T1>.Name + FreeSqlInstance.WhereKeys(rows, values), values);
        }
    }
}
