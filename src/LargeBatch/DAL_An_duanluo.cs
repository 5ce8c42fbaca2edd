/*
 * Reads and inserts An_duanluo rows through the FreeSql instance for the given database code. A
 * row can be fetched by its Duanluoid, or all rows can be listed by their Shujuid; nothing here
 * updates or deletes.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_An_duanluo
    {

        private IFreeSql freeSql;

        public DAL_An_duanluo(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="pid">id</param>
        /// <returns>对象</returns>
        public An_duanluo Exists(string pid)
        {
            // Matches Duanluoid and returns the first hit, or null.
            return freeSql.Select<An_duanluo>().Where(a => a.Duanluoid == pid).First();
        }
        #endregion

        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
                public int Insert(An_duanluo model)
        {
            this.freeSql.Insert<An_duanluo>(model).ToSql();
            return freeSql.Insert<An_duanluo>(model).ExecuteAffrows();
        }
        #endregion

        /// <summary>
        /// 根据数据id段落列表
        /// </summary>
        /// <param name="shujuid">数据id</param>
        /// <returns>段落列表</returns>
        public List<An_duanluo> GetList(string shujuid)
        {
            // Returns every row that shares the Shujuid, in no set order. An unknown id gives an
            // empty list rather than null.
            return freeSql.Select<An_duanluo>().Where(a => a.Shujuid == shujuid).ToList(false);
        }
    }
}
