// Stand-in for FreeSql: the database types that FreesqlFactory names.
namespace FreeSql
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataType
    {
        MySql,
        SqlServer,
        Dameng,
        Sqlite,
        Oracle
    }
}
