/*
 * Keeps one FreeSql instance per database code in a process-wide dictionary, so the data-access
 * classes can share them. CreatFreeSql builds an instance for the given database kind and
 * connection string and registers it, and GetFreeSql later looks it up by the same code. Codes are
 * lowercased on both paths, so "Batch" and "batch" name the same entry. Registration must come
 * first, because each DAL constructor only stores what GetFreeSql returns.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace soldera.largebatchmanage.Dal
{
    public static class FreesqlFactory
    {

        /// <summary>
        /// 数据库操作实例配置字典
        /// </summary>
        private static Dictionary<string, IFreeSql> freesqlInstances = new Dictionary<string, IFreeSql>();

        /// <summary>
        /// 获取数据库实例
        /// </summary>
        /// <param name="dbcode">数据库编码</param>
        /// <returns>数据库实例</returns>
        public static IFreeSql GetFreeSql(string dbcode)
        {
            IFreeSql freesql;
            // An unknown code gives null rather than an exception, and a null dbcode throws at
            // ToLower.
            if (freesqlInstances.TryGetValue(dbcode.ToLower(), out freesql))
            {
                return freesql;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 创建数据库实例
        /// </summary>
        /// <param name="conStr">连接字符串</param>
        /// <param name="dbcode">数据库编码</param>
        /// <param name="sqltype">数据库类型</param>
        public static void CreatFreeSql(string conStr, string dbcode,string sqltype)
        {
            FreeSql.FreeSqlBuilder builder;

            // Matching is case-insensitive, so "MySQL" and "mysql" both select the MySql provider.
            switch (sqltype.ToLower())
            {
                case "mysql":
                    builder = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.MySql, conStr);
                    break;
                case "sqlserver":
                    builder = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.SqlServer, conStr);
                    break;
                case "dmserver":
                    builder = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.Dameng, conStr);
                    break;
                case "sqlite":
                    builder = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.Sqlite, conStr);
                    break;
                case "oracle":
                    builder = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.Oracle, conStr);
                    break;
                // Any other type is refused with an ArgumentException naming it.
                default:
                    throw new ArgumentException("Unsupported database type: " + sqltype, nameof(sqltype));
            }
            // Nothing runs before each command; after it runs, FreeSql's trace log for that
            // command is written to the console.
            IFreeSql freesql = builder.UseMonitorCommand(cmd => { }, (cmd, traceLog) =>
            {
                Console.WriteLine(traceLog);
            }).Build();

            if (freesql != null)
            {
                // Dictionary.Add throws ArgumentException if the same code, in any letter case,
                // was already registered.
                freesqlInstances.Add(dbcode.ToLower(), freesql);
            }
        }

    }

}
