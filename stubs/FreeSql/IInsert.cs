// Stand-in for FreeSql: an insert of one or more rows.
namespace FreeSql
{
    /// <summary>
    /// 插入
    /// </summary>
    public interface IInsert<T1> where T1 : class
    {
        /// <summary>
        /// The insert text, values as parameters.
        /// </summary>
        string ToSql();

        int ExecuteAffrows();
    }
}
