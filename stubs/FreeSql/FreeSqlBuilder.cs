// Stand-in for FreeSql: builds an instance for a database type and connection string.
using System;
using System.Data.Common;

namespace FreeSql
{
    /// <summary>
    /// 数据库实例构建
    /// </summary>
    public class FreeSqlBuilder
    {
        private DataType dataType;
        private string connectionString;
        private Action<DbCommand> executing;
        private Action<DbCommand, string> executed;

        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString)
        {
            this.dataType = dataType;
            this.connectionString = connectionString;
            return this;
        }

        /// <summary>
        /// executing runs before each command; executed after it, with a trace of the SQL and its time.
        /// </summary>
        public FreeSqlBuilder UseMonitorCommand(Action<DbCommand> executing, Action<DbCommand, string> executed = null)
        {
            this.executing = executing;
            this.executed = executed;
            return this;
        }

        public IFreeSql Build()
        {
            return new FreeSqlInstance(dataType, connectionString, executing, executed);
        }
    }
}
