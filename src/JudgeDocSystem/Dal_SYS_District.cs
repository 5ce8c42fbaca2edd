/*
 * Returns the top-level districts, the rows with no parent ID and level 1, which the method
 * comment calls provinces.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    public class DAL_SYS_District
    {
        IFreeSql freeSql;
        public DAL_SYS_District(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        /// <summary>
        /// 获取省份列表
        /// </summary>
        /// <returns></returns>
        public List<SYS_District> GetDistrictList()
        {
            // A parent ID that is null, empty or only whitespace all count as having no parent.
            return freeSql.Select<SYS_District>().Where(a => string.IsNullOrWhiteSpace(a.DT_ParentID) && a.DT_Level == 1)
                .ToList();
        }
    }
}
