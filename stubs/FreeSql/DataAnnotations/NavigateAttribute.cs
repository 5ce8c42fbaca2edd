// Stand-in for FreeSql: a child list holding the rows whose Bind property equals this row's key.
using System;

namespace FreeSql.DataAnnotations
{
    /// <summary>
    /// 导航属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NavigateAttribute : Attribute
    {
        public NavigateAttribute(string bind)
        {
            Bind = bind;
        }

        public string Bind { get; }
    }
}
