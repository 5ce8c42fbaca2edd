// Stand-in for FreeSql: marks the key column that updates and deletes match on.
using System;

namespace FreeSql.DataAnnotations
{
    /// <summary>
    /// 列设置
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public bool IsPrimary { get; set; }
    }
}
