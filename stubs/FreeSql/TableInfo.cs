// Stand-in for FreeSql: how an entity maps to its table, read once per type.
using FreeSql.DataAnnotations;
using System;
using System.Linq;
using System.Reflection;

namespace FreeSql
{
    /// <summary>
    /// 实体的表名、列、主键和导航属性
    /// </summary>
    internal static class TableInfo<T>
    {
        public static readonly string Name = typeof(T).GetCustomAttribute<TableAttribute>()?.Name ?? typeof(T).Name;

        /// <summary>
        /// Public properties of simple types.
        /// </summary>
        public static readonly PropertyInfo[] Columns = typeof(T).GetProperties().Where(p => IsSimple(p.PropertyType)).ToArray();

        public static readonly PropertyInfo Key = Columns.FirstOrDefault(p => p.GetCustomAttribute<ColumnAttribute>()?.IsPrimary == true);

        public static readonly PropertyInfo Childs = typeof(T).GetProperties().FirstOrDefault(p => p.IsDefined(typeof(NavigateAttribute)));

        public static readonly PropertyInfo Parent = Childs == null ? null : typeof(T).GetProperty(Childs.GetCustomAttribute<NavigateAttribute>().Bind);

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Properties of other types, such as byte[] or TimeSpan, are not columns in this stub,
            // unlike FreeSql, which maps both to table columns.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid);
        }
    }
}
