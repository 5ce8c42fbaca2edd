/*
 * Reads and updates analysis log rows (Fenxirizhi) through a FreeSql instance that the constructor
 * gets for a database code. GetQustionDocumentList inner-joins each log to its Renwuxinxi row and
 * projects the pair into FenxirizhiListDto. UpdateModel writes a log entity back.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using soldera.largebatchmanage.Model.Dto.ViewDto;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Fenxirizhi
    {
        /// <summary>
        /// Set once by the constructor and used by both methods; the database it targets depends on
        /// the dbcode given to FreesqlFactory.
        /// </summary>
        IFreeSql freeSql;
        public DAL_Fenxirizhi(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// Every filter is an exact match. In each row, RenwuId and Renwuleixing come from the
        /// joined task and the other fields come from the log.
        /// </summary>
        public List<FenxirizhiListDto> GetQustionDocumentList(string caseTypeCode, string courtId, string caseCode, string caseCauseId)
        {
            // Lists only analyses whose Fenxijieguo is 0, each log joined to its own task. Blank or
            // whitespace filters are skipped rather than matched.
            return freeSql.Select<Fenxirizhi, Renwuxinxi>().InnerJoin((a, b) => a.RenwuId == b.Renwuid).Where((a, b) => a.Fenxijieguo == 0)
                .WhereIf(!string.IsNullOrWhiteSpace(caseTypeCode), (a, b) => a.Anjianleixing == caseTypeCode)
                .WhereIf(!string.IsNullOrWhiteSpace(courtId), (a, b) => a.Fayuanid == courtId)
                .WhereIf(!string.IsNullOrWhiteSpace(caseCode), (a, b) => a.Anhao == caseCode)
                .WhereIf(!string.IsNullOrWhiteSpace(caseCauseId), (a, b) => a.Anyou == caseCauseId)
                .ToList((a, b) => new FenxirizhiListDto
                {
                    Fenxiid = a.Fenxiid,
                    RenwuId = b.Renwuid,
                    Anhao = a.Anhao,
                    Anjianleixing = a.Anjianleixing,
                    Anyou = a.Anyou,
                    Fayuandaizi = a.Fayuandaizi,
                    Fayuanid = a.Fayuanid,
                    Shijian = a.Shijian,
                    Fenxijieguo = a.Fenxijieguo,
                    Yichang = a.Yichang,
                    Yichangxiangqing = a.Yichangxiangqing,
                    Zhuangtai = a.Zhuangtai,
                    Renwuleixing = b.Renwuleixing
                });
        }

        /// <summary>
        /// 更新案件分析日志关联数据.
        /// </summary>
        /// <returns></returns>
        public int UpdateModel(Fenxirizhi model)
        {
            // Properties left null on model are left out of the SET clause, so a partly filled
            // entity changes only the columns it carries. The row is found by the entity's primary
            // key, and the return value is the affected row count.
            return freeSql.Update<Fenxirizhi>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }
    }
}
