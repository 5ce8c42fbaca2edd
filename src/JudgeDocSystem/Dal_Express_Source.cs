/*
 * Returns the SYS_Express_Source rows whose CC_ID and Source_ID both equal the given values, as a
 * plain list with no ordering.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    /// <summary>
    /// 表达式
    /// </summary>
    public class DAL_Express_Source
    {
        IFreeSql freeSql;
        public DAL_Express_Source(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 获取表达式  根据案由和来源获取
        /// </summary>
        /// <param name="ccid"></param>
        /// <param name="sourceID"></param>
        /// <returns></returns>
        public List<SYS_Express_Source> GetExpress_Source(string ccid, string sourceID)
        {
            // Both conditions must hold, and no match gives an empty list.
            return freeSql.Select<SYS_Express_Source>().Where(a => a.CC_ID == ccid && a.Source_ID == sourceID)?.ToList();
        }
    }
}
