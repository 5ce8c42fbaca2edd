/*
 * Looks up, inserts and updates An_anyouxinxi rows by case id through the FreeSql instance
 * registered for the given database code.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_An_anyouxinxi
    {
        private IFreeSql freeSql;

        public DAL_An_anyouxinxi(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="anjid">案件ID</param>
        /// <returns>对象</returns>
        public An_anyouxinxi Exists(string anjid)
        {
            // Returns the first row for this case id, or null. If a case has several rows, no
            // ordering fixes which one comes back.
            return freeSql.Select<An_anyouxinxi>().Where(a => a.Anjianid == anjid).First();
        }

        #endregion

        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
                public int Insert(An_anyouxinxi model)
        {
            this.freeSql.Insert<An_anyouxinxi>(model).ToSql();
            return freeSql.Insert<An_anyouxinxi>(model).ExecuteAffrows();
        }

        #endregion


        #region 修改

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Update(An_anyouxinxi model)
        {
            // Null properties on the model are ignored, so only non-null values overwrite the row
            // matched by primary key.
            return freeSql.Update<An_anyouxinxi>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }

        #endregion
    }
}
