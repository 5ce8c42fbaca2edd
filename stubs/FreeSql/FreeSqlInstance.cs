// Stand-in for FreeSql: reads whole tables and filters them in memory; writes with parameterised SQL.
using Microsoft.Data.Sqlite;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace FreeSql
{
    /// <summary>
    /// 数据库操作实例, opening a connection for each command.
    /// </summary>
    internal class FreeSqlInstance : IFreeSql, IAdo
    {
        private readonly string connectionString;
        private readonly Action<DbCommand> executing;
        private readonly Action<DbCommand, string> executed;

        public FreeSqlInstance(DataType dataType, string connectionString, Action<DbCommand> executing, Action<DbCommand, string> executed)
        {
            DataType = dataType;
            this.connectionString = connectionString;
            this.executing = executing;
            this.executed = executed;
        }

        public DataType DataType { get; }

        public IAdo Ado => this;

        public ISelect<T1> Select<T1>() where T1 : class, new()
        {
            // Unlike FreeSql, which builds one SQL query, this stub reads the whole table, and
            // each joined table, into memory and filters there.
            return new SelectQuery<T1>(Load<T1>());
        }

        public ISelect<T1, T2> Select<T1, T2>() where T1 : class, new() where T2 : class, new()
        {
            return new SelectQuery<T1, T2>(Load<T1>(), Load<T2>());
        }

        public ISelect<T1, T2, T3> Select<T1, T2, T3>() where T1 : class, new() where T2 : class, new() where T3 : class, new()
        {
            return new SelectQuery<T1, T2, T3>(Load<T1>(), Load<T2>(), Load<T3>());
        }

        public IInsert<T1> Insert<T1>(T1 source) where T1 : class, new()
        {
            return new InsertCommand<T1>(this, new List<T1> { source });
        }

        public IInsert<T1> Insert<T1>(List<T1> source) where T1 : class, new()
        {
            return new InsertCommand<T1>(this, source);
        }

        public IUpdate<T1> Update<T1>() where T1 : class, new()
        {
            return new UpdateCommand<T1>(this, new List<T1>());
        }

        public IUpdate<T1> Update<T1>(T1 source) where T1 : class, new()
        {
            return new UpdateCommand<T1>(this, new List<T1> { source });
        }

        public IDelete<T1> Delete<T1>() where T1 : class, new()
        {
            return new DeleteCommand<T1>(this);
        }

        public DataTable ExecuteDataTable(string sql, object parms = null)
        {
            var parameters = parms?.GetType().GetProperties().Select(p => (p.Name, p.GetValue(parms))) ?? Enumerable.Empty<(string, object)>();
            return Run(sql, parameters, command =>
            {
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            });
        }

        /// <summary>
        /// Every row of T1's table, columns mapped to properties by name.
        /// </summary>
        internal List<T1> Load<T1>() where T1 : class, new()
        {
            return Run("select * from " + TableInfo<T1>.Name, Enumerable.Empty<(string, object)>(), command =>
            {
                var rows = new List<T1>();
                using (var reader = command.ExecuteReader())
                {
                    var columns = Enumerable.Range(0, reader.FieldCount)
                        .Select(i => TableInfo<T1>.Columns.FirstOrDefault(p => string.Equals(p.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase))).ToArray();
                    while (reader.Read())
                    {
                        var row = new T1();
                        for (int i = 0; i < columns.Length; i++)
                        {
                            if (columns[i] != null && !reader.IsDBNull(i))
                            {
                                var type = Nullable.GetUnderlyingType(columns[i].PropertyType) ?? columns[i].PropertyType;
                                columns[i].SetValue(row, Convert.ChangeType(reader.GetValue(i), type, CultureInfo.InvariantCulture));
                            }
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }

        /// <summary>
        /// Runs a write whose values are bound as @p0, @p1, ... in their order.
        /// </summary>
        internal int Execute(string sql, List<object> values)
        {
            return Run(sql, values.Select((value, i) => ("@p" + i, value)), command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Adds a value for Execute and gives its placeholder.
        /// </summary>
        internal static string Param(List<object> values, object value)
        {
            values.Add(value);
            return "@p" + (values.Count - 1);
        }

        /// <summary>
        /// "where key in (...)" for the given rows.
        /// </summary>
        internal static string WhereKeys<T1>(IEnumerable<T1> rows, List<object> values)
        {
            var key = TableInfo<T1>.Key;
            return " where " + key.Name + " in (" + string.Join(", ", rows.Select(r => Param(values, key.GetValue(r)))) + ")";
        }

        /// <summary>
        /// A condition that meets a null does not match, as in SQL.
        /// </summary>
        internal static bool Matches(Func<bool> condition)
        {
            try
            {
                return condition();
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        private T Run<T>(string sql, IEnumerable<(string Name, object Value)> parameters, Func<DbCommand, T> run)
        {
            using (DbConnection connection = Connect())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var (name, value) in parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = name;
                    parameter.Value = value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                connection.Open();
                executing?.Invoke(command);
                var watch = Stopwatch.StartNew();
                T result = run(command);
                executed?.Invoke(command, $"{sql}\r\n{watch.ElapsedMilliseconds}ms");
                return result;
            }
        }

        private DbConnection Connect()
        {
            switch (DataType)
            {
                case DataType.Sqlite:
                    return new SqliteConnection(connectionString);
                case DataType.MySql:
                    return new MySqlConnection(connectionString);
                default:
                    // Only SQLite and MySQL connect in this stub, while FreeSql itself supports
                    // the other listed types through its provider packages.
                    throw new NotSupportedException("The FreeSql stand-in has no driver for " + DataType + ".");
            }
        }
    }
}
