// Stand-in for FreeSql: inserts every column of each row in one parameterised statement.
using System.Collections.Generic;
using System.Linq;

namespace FreeSql
{
    /// <summary>
    /// 插入
    /// </summary>
    internal class InsertCommand<T1> : IInsert<T1> where T1 : class
    {
        private readonly FreeSqlInstance db;
        private readonly List<T1> source;
        private readonly List<object> values = new List<object>();

        public InsertCommand(FreeSqlInstance db, List<T1> source)
        {
            this.db = db;
            this.source = source;
        }

        public string ToSql()
        {
            values.Clear();
            var columns = TableInfo<T1>.Columns;
            var rows = source.Select(r => "(" + string.Join(", ", columns.Select(c => FreeSqlInstance.Param(values, c.GetValue(r)))) + ")");
            return "insert into " + TableInfo<T1>.Name + "(" + string.Join(", ", columns.Select(c => c.Name)) + ") values " + string.Join(", ", rows);
        }

        public int ExecuteAffrows()
        {
            return source.Count == 0 ? 0 : db.Execute(ToSql(), values);
        }
    }
}
