/*
 * Reads and writes An_anjiancunchu rows, filtered by Anjianid and optionally by Cunchuleixing,
 * through the FreeSql instance registered for the given database code. Besides entity lookups, it
 * runs one raw SQL query that joins an_jiegoushujucunchu with an_shujuneirong for a case. An
 * update either writes a partial model or changes only one row's Wenjianid.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.BatchDB;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace soldera.largebatchmanage.app.Dal.LargeBatch
{
    public class DAL_An_anjiancunchu
    {
        private IFreeSql freeSql;

        public DAL_An_anjiancunchu(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        #region 查询
        /// <summary>
        /// 获取案件存储
        /// </summary>
        /// <param name="anjianid">案件id</param>
        /// <returns>对象</returns>
        public List<An_anjiancunchu> GetList(string anjianid)
        {
            // Returns all rows for the case in no set order, and an unknown id gives an empty
            // list.
            return freeSql.Select<An_anjiancunchu>().Where(a => a.Anjianid == anjianid).ToList(false);
        }
        /// <summary>
        /// 获取案件存储
        /// </summary>
        /// <param name="anjianid">案件id</param>
        /// <param name="cunchuleixing">存储类型1.发送端读取内容数据|2.分析后内容|3.源文件</param>
        /// <returns>对象</returns>
        public List<An_anjiancunchu> GetList(string anjianid,string cunchuleixing)
        {
            return freeSql.Select<An_anjiancunchu>().Where(a => a.Anjianid == anjianid&& a.Cunchuleixing == cunchuleixing).ToList(false);
        }
        /// <summary>
        /// 判断案件存储是否存在
        /// </summary>
        /// <param name="anjianid">案件id</param>
        /// <param name="cunchuleixing">存储类型1.发送端读取内容数据|2.分析后内容|3.源文件</param>
        /// <returns>对象</returns>
		public An_anjiancunchu Exists(string anjianid,string cunchuleixing)
        {
            // Returns the first row for that case and storage type, or null.
            return freeSql.Select<An_anjiancunchu>().Where(a => a.Anjianid == anjianid && a.Cunchuleixing == cunchuleixing).First();
        }
        /// <summary>
        /// 获取分析报告下的文件id
        /// </summary>
        /// <param name="anjianjid">案件id</param>
        public DataTable GetAnalysisResult(string anjianjid)
        {
            // Oracle and Dameng bind named parameters with a colon prefix and the other supported
            // databases use @, so the placeholder must follow the provider in use.
            string paramName = (freeSql.Ado.DataType == FreeSql.DataType.Oracle || freeSql.Ado.DataType == FreeSql.DataType.Dameng) ? ":anjianjid" : "@anjianjid";
            string sql = @"select 
a.shujuid,
a.cunchuleixing,
a.wenjianid,
b.shujuyuanbianhao
from an_jiegoushujucunchu a
LEFT JOIN an_shujuneirong b
on a.shujuid = b.shujuid
where b.anjianid =" + paramName + @" and cunchuleixing in('1','2')";
            // The anonymous object's property anjianjid fills the placeholder of the same name.
            // Because the WHERE clause tests b.anjianid, only rows of a that have a matching b row
            // for this case come through, and only storage types '1' and '2' are returned.
            DataTable dt = freeSql.Ado.ExecuteDataTable(sql, new { anjianjid });
            return dt;
        }
        #endregion
        #region 添加

        /// <summary> 
        /// 插入数据
        /// </summary>  
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
                public int Insert(An_anjiancunchu model)
        {
            this.freeSql.Insert<An_anjiancunchu>(model).ToSql();
            return freeSql.Insert<An_anjiancunchu>(model).ExecuteAffrows();
        }
        #endregion

        #region 修改

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>影响行数</returns>
        public int Update(An_anjiancunchu model)
        {
            // Writes the non-null model properties to the row with the model's primary key.
            return freeSql.Update<An_anjiancunchu>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }

        /// <summary>
        /// 更新文件id
        /// </summary>
        /// <param name="id">案件存储id</param>
        /// <param name="wenjianid">文件id</param>
        /// <returns>影响行数</returns>
        public int Update(string id, string wenjianid)
        {
            // Writes only Wenjianid on the row whose Anjiancunchuid equals id and leaves the other
            // columns as they are. Returns 0 if no row has that id.
            return freeSql.Update<An_anjiancunchu>().Set(a => a.Wenjianid, wenjianid).Where(a => a.Anjiancunchuid == id).ExecuteAffrows();
        }
        #endregion

    }
}
