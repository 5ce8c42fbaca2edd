// Stand-in for FreeSql: runs given SQL.
using System.Data;

namespace FreeSql
{
    /// <summary>
    /// 直接执行 SQL
    /// </summary>
    public interface IAdo
    {
        DataType DataType { get; }

        /// <summary>
        /// Runs the SQL with each property of parms as a parameter of that name.
        /// </summary>
        DataTable ExecuteDataTable(string sql, object parms = null);
    }
}
