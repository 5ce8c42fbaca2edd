/*
 * Looks up, inserts and updates An_fengxicanshu rows, found by Fl_id, through the FreeSql instance
 * registered for the given database code.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_An_fengxicanshu
    {
        private IFreeSql freeSql;
        public DAL_An_fengxicanshu(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="flid">fl_id</param>
        /// <returns>对象</returns>
        public An_fengxicanshu Exists(string flid)
        {
            // Returns the first row whose Fl_id equals the argument, or null when none matches.
            return freeSql.Select<An_fengxicanshu>().Where(a => a.Fl_id == flid).First();
        }
        #endregion

        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
                public int Insert(An_fengxicanshu model)
        {
            this.freeSql.Insert<An_fengxicanshu>(model).ToSql();
            return freeSql.Insert<An_fengxicanshu>(model).ExecuteAffrows();
        }
        #endregion

        #region 修改

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Update(An_fengxicanshu model)
        {
            // The model's primary key picks the row. Columns whose model value is null are not
            // written, so a partial model changes only the fields it sets. Returns the affected
            // row count.
            return freeSql.Update<An_fengxicanshu>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }
        #endregion
    }
}
