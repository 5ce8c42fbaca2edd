// Stand-in for FreeSql: names the table of an entity; without it the class name is used.
using System;

namespace FreeSql.DataAnnotations
{
    /// <summary>
    /// 表名
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
