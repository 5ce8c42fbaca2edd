/*
 * Reads, inserts and updates An_jiegoushujucunchu rows through the FreeSql instance registered for
 * the given database code, and looks rows up by file id.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_AN_Jiegoushujucunchu
    {

        private IFreeSql freeSql;

        public DAL_AN_Jiegoushujucunchu(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="wenjianid">文件id</param>
        /// <returns>对象</returns>
        public An_jiegoushujucunchu Exists(string wenjianid)
        {
            // Returns the first row whose Wenjianid matches, or null when none does.
            return freeSql.Select<An_jiegoushujucunchu>().Where(a => a.Wenjianid == wenjianid).First();
        }
        #endregion

        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
                public int Insert(An_jiegoushujucunchu model)
        {
            this.freeSql.Insert<An_jiegoushujucunchu>(model).ToSql();
            return freeSql.Insert<An_jiegoushujucunchu>(model).ExecuteAffrows();
        }
        #endregion

        #region 修改

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Update(An_jiegoushujucunchu model)
        {
            // The row is found by the model's primary key. Properties that are null on the model
            // are left out of the SET list, so their stored values stay unchanged. Returns 0 when
            // no row has that key.
            return freeSql.Update<An_jiegoushujucunchu>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }
        #endregion
    }
}
