/*
 * Lists, reads, inserts, updates and deletes Fenxiliuchengguanli rows, identified by Peizhiid,
 * through the FreeSql instance registered for the given database code. The list query applies only
 * the filters the caller supplies and returns FlowListDto projections. A second IsExists overload
 * tests whether an Anjianleixing and Juanzongcode pair is already used, and it can ignore one
 * Peizhiid.
 */
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Model.Dto.ViewDto;
using System.Collections.Generic;
using System.Linq;
using soldera.largebatchmanage.Model.BatchDB;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Fenxiliuchengguanli
    {
        /// <summary>
        /// 获取证件等分析流程
        /// </summary>
        /// <param name="caseType">案件类型</param>
        /// <param name="docType">证件类型关键字</param>
        /// <param name="executionType">执行类型</param>
        /// <returns>返回证件等分析流程</returns>
        public List<FlowListDto> GetLiuChengList(string caseType, string docType, int? executionType)
        {
            // Each WhereIf adds its condition only when its argument is given, and blank strings
            // or a null executionType are skipped. So GetLiuChengList(null, "X", null) filters on
            // Juanzongcode alone, and three empty arguments return every row. The projection is
            // done in SQL, and the final OrderBy on Charushijian, ascending, runs in memory on the
            // loaded list.
            return freeSql.Select<Model.BatchDB.Fenxiliuchengguanli>().
                WhereIf(!string.IsNullOrWhiteSpace(caseType), x => x.Anjianleixing == caseType).
                WhereIf(!string.IsNullOrWhiteSpace(docType), x => x.Juanzongcode == docType).
                WhereIf(executionType != null, x => x.Zhixingleixing == executionType).
                ToList(x => new FlowListDto
                {
                    Peizhiid = x.Peizhiid,
                    Anjianleixing = x.Anjianleixing,
                    Juanzongcode = x.Juanzongcode,
                    Zhixingleixing = x.Zhixingleixing,
                    Yonghuid = x.Yonghuid,
                    Liuchengbianhao = x.Liuchengbianhao,
                    Charushijian = x.Charushijian,
                    Gengxinshijian = x.Gengxinshijian
                }).
                OrderBy(x => x.Charushijian).ToList();
        }
        private IFreeSql freeSql;

        public DAL_Fenxiliuchengguanli(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        /// <summary>
        /// 根据自增id获取分析流程对象
        /// </summary>
        /// <param name="id">自增id</param>
        /// <returns>返回分析流程对象</returns>
        public Model.BatchDB.Fenxiliuchengguanli GetSingleInfo(string id)
        {
            // Returns the row with this Peizhiid, or null.
            return freeSql.Select<Model.BatchDB.Fenxiliuchengguanli>().Where(x => x.Peizhiid == id).ToOne();
        }

        /// <summary>
        /// 插入分析流程对象
        /// </summary>
        /// <param name="model">分析流程对象</param>
        /// <returns>成功个数</returns>
        public int InsertModel(Model.BatchDB.Fenxiliuchengguanli model)
        {
            // Inserts the model as given and returns the number of rows inserted.
            return freeSql.Insert(model).ExecuteAffrows();
        }

        /// <summary>
        /// 修改分析流程对象
        /// </summary>
        /// <param name="model">分析流程对象</param>
        /// <returns>成功个数</returns>
        public int UpdateModel(Model.BatchDB.Fenxiliuchengguanli model)
        {
            // Matches by primary key and writes only the model's non-null properties, so the other
            // columns stay as stored.
            return freeSql.Update<Model.BatchDB.Fenxiliuchengguanli>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }

        /// <summary>
        /// 根据自增id删除分析流程
        /// </summary>
        /// <param name="id">自增id</param>
        /// <returns>成功个数</returns>
        public int DeleteModel(string id)
        {
            // Deletes by Peizhiid and returns how many rows were removed; 0 means there was no
            // such row.
            return freeSql.Delete<Model.BatchDB.Fenxiliuchengguanli>().Where(x => x.Peizhiid == id).ExecuteAffrows();
        }

        /// <summary>
        /// 根据自增id判断是否存在
        /// </summary>
        /// <param name="id">自增id</param>
        /// <returns>返回bool</returns>
        public bool IsExists(string id)
        {
            return freeSql.Select<Model.BatchDB.Fenxiliuchengguanli>().Where(x => x.Peizhiid == id).Any();
        }

        /// <summary>
        /// 根据案件类型，证件类型关键字判断是否存在
        /// </summary>
        /// <param name="caseType">案件类型</param>
        /// <param name="docType">证件类型关键字</param>
        /// <param name="id">自增id，修改时候排除检查</param>
        /// <returns>返回bool值</returns>
        public bool IsExists(string caseType, string docType, string id = "")
        {
            // Both columns must match exactly, even when the arguments are blank. A non-blank id
            // adds Peizhiid != id, so the row being edited does not count as its own duplicate.
            // With the default "", no row is excluded.
            return freeSql.Select<Model.BatchDB.Fenxiliuchengguanli>().
                Where(x => x.Anjianleixing == caseType).
                Where(x => x.Juanzongcode == docType).
                WhereIf(!string.IsNullOrWhiteSpace(id), x => x.Peizhiid != id).
                Any();
        }
    }
}
