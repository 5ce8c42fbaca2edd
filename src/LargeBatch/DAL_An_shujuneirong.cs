/*
 * Runs read-only queries over An_shujuneirong rows through the FreeSql instance registered for the
 * given database code. Rows can be found by data id, by a filter the caller supplies, or by Sf_id.
 */
using FreeSql;
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_An_shujuneirong
    {
        private IFreeSql freeSql;

        public DAL_An_shujuneirong(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 获取数据内容
        /// </summary>
        /// <param name="shujuid">数据id</param>
        /// <returns>对象</returns>
        public An_shujuneirong GetShujuneirongById(string shujuid)
        {
            // Returns the first row with this Shujuid, or null.
            return freeSql.Select<An_shujuneirong>().Where(x => x.Shujuid == shujuid).ToOne();
        }
        /// <summary>
        /// 按条件表达式查询数据内容
        /// </summary>
        /// <param name="funwhere">表达式</param>
        /// <returns>数据内容列表</returns>
        public List<An_shujuneirong> GetWhereDataList(Func<ISelect<An_shujuneirong>, ISelect<An_shujuneirong>> funwhere)
        {
            // The caller's function adds its conditions to a fresh select, and rows come back in
            // no set order.
            return funwhere(freeSql.Select<An_shujuneirong>()).ToList(false);
        }
        /// <summary>
        /// 根据62标准的fl_id 查询实体
        /// </summary>
        /// <param name="fl_id">fl_id</param>
        /// <returns>对象</returns>
        public An_shujuneirong GetModelByFlid(string fl_id)
        {
            // The argument is compared with the Sf_id column, not with a column named Fl_id.
            return freeSql.Select<An_shujuneirong>().Where(x => x.Sf_id == fl_id)?.ToOne();
        }
        #endregion

    }
}
