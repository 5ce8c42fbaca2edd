/*
 * Reads and writes Shujujiegouxiangqing rows. Queries filter by Leixingid, Juanzongbianhao and
 * Anjianleixing, adding Anyouid only when a case-cause code is passed. They return either all
 * matches or one ordered page with a total count. Single and batch inserts, a single update that
 * skips nulls and a chunked full update write rows back. The Exists overloads fetch one row by key
 * fields, and GetWhereDataList lets the caller shape the query.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    /// <summary>
    /// 数据结构详情表
    /// </summary>
    public class DAL_Shujujiegouxiangqing
    {
        IFreeSql freeSql;
        public DAL_Shujujiegouxiangqing(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 根据类型  文书  案件类型 案由 获取数据库指定的操作
        /// </summary>
        /// <param name="elementType"></param>
        /// <param name="docType"></param>
        /// <param name="caseType"></param>
        /// <param name="caseCauseCode"></param>
        /// <returns></returns>
        public List<Shujujiegouxiangqing> GetCaseList(int elementType, string docType, string caseType,string caseCauseCode="")
        {
            // An empty or null caseCauseCode drops the Anyouid filter, so rows of every case cause
            // for that element, document and case type are returned.
            if (!string.IsNullOrEmpty(caseCauseCode))
            {
                // Sorting by Anhao happens in memory after ToList, not in SQL.
                return freeSql.Select<Shujujiegouxiangqing>().Where(a =>a.Leixingid==elementType && a.Juanzongbianhao == docType &&  a.Anjianleixing == caseType&&a.Anyouid==caseCauseCode)?.ToList().OrderBy(a => a.Anhao).ToList();
            }
            else
            {
                return freeSql.Select<Shujujiegouxiangqing>().Where(a =>a.Leixingid==elementType && a.Juanzongbianhao == docType && a.Anjianleixing == caseType)?.ToList().OrderBy(a => a.Anhao).ToList();
            }
        }
        /// <summary>
        /// 分页查询--根据案件类型，文书类型，案由
        /// </summary>
        /// <returns></returns>
        public List<Shujujiegouxiangqing> GetCaseListPage(int elementType ,string docType, string caseType, int pageIndex, int pageSize,out long rowCount, string caseCauseCode = "")
        {
            List<Shujujiegouxiangqing> lst;
            rowCount = 0;
            if (!string.IsNullOrEmpty(caseCauseCode))
            {
                // Count(out rowCount) fills in the total of all matching rows before Page cuts
                // them. FreeSql numbers pages from 1, so pageIndex 2 with pageSize 20 returns rows
                // 21 to 40 in Xiangqingid order.
                lst = freeSql.Select<Shujujiegouxiangqing>().Where(a => a.Leixingid == elementType && a.Juanzongbianhao == docType && a.Anjianleixing == caseType && a.Anyouid == caseCauseCode)?
                    .OrderBy(a => a.Xiangqingid)
                    .Count(out rowCount).Page(pageIndex, pageSize).ToList();
            }
            else
            {
                lst = freeSql.Select<Shujujiegouxiangqing>().Where(a => a.Leixingid == elementType && a.Juanzongbianhao == docType && a.Anjianleixing == caseType)?
                    .OrderBy(a => a.Xiangqingid)
                    .Count(out rowCount).Page(pageIndex, pageSize).ToList();
            }
            return lst;
        }
        /// <summary>
        ///添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertModel(Shujujiegouxiangqing model)
        {
            return freeSql.Insert<Shujujiegouxiangqing>(model).ExecuteAffrows();
        }
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public int BatchInsertModel(List<Shujujiegouxiangqing> modelList)
        {
            return freeSql.Insert<Shujujiegouxiangqing>(modelList).ExecuteAffrows();
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateModel(Shujujiegouxiangqing model)
        {
            //更新==忽略为null的栏位
            return freeSql.Update<Shujujiegouxiangqing>(model).SetSourceIgnore(model, col => (col == null)).ExecuteAffrows();
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int BatchUpdateModel(List<Shujujiegouxiangqing> models)
        {
            // Splits models into chunks of 20 and makes one update call per chunk, summing the
            // affected rows. chunkCount is the ceiling of Count/20: 45 models give 45/20 = 2, plus
            // 1 for the remainder of 5, so three chunks of 20, 20 and 5. An empty list gives zero
            // chunks and returns 0.
            int chunkCount;
            if (models.Count % 20 == 0)
            {
                chunkCount = models.Count / 20;
            }
            else
            {
                chunkCount = models.Count / 20+1;
            }
            int result = 0;
            for (int i = 0; i < chunkCount; i++)
            {
                List<Shujujiegouxiangqing> shujujiegouxiangqings = models.Skip(20 * i).Take(20).ToList();
                // Unlike UpdateModel, SetSource writes every column of each model, null values
                // included, and matches rows by primary key.
                int count = freeSql.Update<Shujujiegouxiangqing>().SetSource(shujujiegouxiangqings).ExecuteAffrows();
                result = result + count;
            }
            return result;
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <returns></returns>
        public Shujujiegouxiangqing Exists(string id)
        {
            // The Exists overloads return the first matching row, or null when none matches,
            // rather than a bool.
            return freeSql.Select<Shujujiegouxiangqing>().Where(a => a.Xiangqingid == id)?.First();
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <returns></returns>
        public Shujujiegouxiangqing Exists(string fl_id,string path)
        {
            return freeSql.Select<Shujujiegouxiangqing>().Where(a => a.Fl_id == fl_id&&a.Lujing== path)?.First();
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <returns></returns>
        public Shujujiegouxiangqing Exists(string nodeid, string fl_id,string path)
        {
            return freeSql.Select<Shujujiegouxiangqing>().Where(a => a.Jiedianid == nodeid&&a.Fl_id == fl_id && a.Lujing == path)?.First();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public List<Shujujiegouxiangqing> GetWhereDataList(Func<ISelect<Shujujiegouxiangqing>, ISelect<Shujujiegouxiangqing>> funwhere)
        {
            // funwhere receives a fresh select on the table and may add filters, ordering or
            // paging; whatever it returns is run with ToList.
            return funwhere(freeSql.Select<Shujujiegouxiangqing>()).ToList();
        }
    }
}
