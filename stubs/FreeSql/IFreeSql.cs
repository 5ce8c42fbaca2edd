// Stand-in for FreeSql: the members the data-access classes call.
using FreeSql;
using System.Collections.Generic;

/// <summary>
/// 数据库操作实例
/// </summary>
public interface IFreeSql
{
    /// <summary>
    /// This stub declares only these members, while FreeSql's IFreeSql also has others, such as Aop
    /// and CodeFirst.
    /// </summary>
    ISelect<T1> Select<T1>() where T1 : class, new();

    ISelect<T1, T2> Select<T1, T2>() where T1 : class, new() where T2 : class, new();

    ISelect<T1, T2, T3> Select<T1, T2, T3>() where T1 : class, new() where T2 : class, new() where T3 : class, new();

    IInsert<T1> Insert<T1>(T1 source) where T1 : class, new();

    IInsert<T1> Insert<T1>(List<T1> source) where T1 : class, new();

    IUpdate<T1> Update<T1>() where T1 : class, new();

    IUpdate<T1> Update<T1>(T1 source) where T1 : class, new();

    IDelete<T1> Delete<T1>() where T1 : class, new();

    IAdo Ado { get; }
}
