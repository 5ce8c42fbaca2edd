/*
 * Queries, inserts and updates An_anjianxinxi rows through the FreeSql instance registered for the
 * given database code. Callers can pass their own filter, look one row up by Anjianid or load the
 * whole table.
 */
using FreeSql;
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_An_anjianxinxi
    {

        private IFreeSql freeSql;

        public DAL_An_anjianxinxi(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 按条件，lambda表达式查询案件列表
        /// </summary>
        /// <param name="funwhere">查询条件</param>
        /// <returns>案件列表</returns>
        public List<An_anjianxinxi> GetWhereCaseList(Func<ISelect<An_anjianxinxi>, ISelect<An_anjianxinxi>> funwhere)
        {
            // The caller's function receives an unfiltered select and returns it with its own
            // conditions added. The result is then ordered by Gengxinshijian descending and loaded
            // without nested navigation members.
            return funwhere(freeSql.Select<An_anjianxinxi>()).OrderByDescending(a => a.Gengxinshijian).ToList(false);
        }
        /// <summary>
        /// 判断案件信息是否存在
        /// </summary>
        /// <param name="anjid">案件id</param>
        /// <returns>对象</returns>
        public An_anjianxinxi Exists(string anjid)
        {
            // Returns the first row with this Anjianid, or null if there is none.
            return freeSql.Select<An_anjianxinxi>().Where(a => a.Anjianid == anjid).First();
        }
        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns>案件列表</returns>
        public List<An_anjianxinxi> GetAllCases()
        {
            // Loads every row with no filter and no ordering.
            return freeSql.Select<An_anjianxinxi>().ToList(false);
        }
        #endregion

        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Insert(An_anjianxinxi model)
        {
            this.freeSql.Insert<An_anjianxinxi>(model).ToSql();
            return freeSql.Insert<An_anjianxinxi>(model).ExecuteAffrows();
        }
        #endregion

        #region 修改

        /// <summary> 
        /// 更新数据
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Update(An_anjianxinxi model)
        {
            // Updates by the model's primary key and skips null properties, so they keep their
            // stored values. Returns the number of rows changed.
            return freeSql.Update<An_anjianxinxi>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }

        #endregion
    }
}
