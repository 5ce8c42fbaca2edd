/*
 * Reads and writes Juanzongduanluo paragraph rows, which are grouped by category (Fl_id) and
 * document type (Juanzongbianhao) and carry the flag Panduanjieguo. Lookups find a paragraph by
 * id, or by category plus paragraph number; inserts and updates with null columns skipped write
 * single rows. GetJuanzongduanluoIds and UnVerifiedList split a category's paragraphs by whether
 * Panduanjieguo equals 1, and GetWhereDataList lets callers build their own conditions.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using soldera.largebatchmanage.Model.Dto.ViewDto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_JuanZongDuanLuo
    {
        IFreeSql freeSql;
        public DAL_JuanZongDuanLuo(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        public List<Juanzongduanluo> GetList()
        {
            // Loads every paragraph and sorts by Anhao in memory, not in SQL.
            return freeSql.Select<Juanzongduanluo>().ToList(false).OrderBy(a => a.Anhao).ToList();
        }

        /// <summary>
        /// 新增卷宗段落.
        /// </summary>
        /// <returns></returns>
        public int InsertModel(Juanzongduanluo model)
        {
            return freeSql.Insert<Juanzongduanluo>(model).ExecuteAffrows();
        }

        /// <summary>
        /// 段落ID是否存在.
        /// </summary>
        /// <returns></returns>
        public Juanzongduanluo Exists(string duanluoid)
        {
            return freeSql.Select<Juanzongduanluo>().Where(a => a.Juanzongduanluoid == duanluoid)?.First();
        }

        /// <summary>
        /// 分类ID下的段落编号是否存在.
        /// </summary>
        /// <returns></returns>
        public Juanzongduanluo Exists(string fl_id, string pcode)
        {
            // Returns null when the category has no paragraph with this Duanluobianhao.
            return freeSql.Select<Juanzongduanluo>().Where(a => a.Fl_id == fl_id && a.Duanluobianhao == pcode)?.First();
        }

        /// <summary>
        /// 更新卷宗段落信息.
        /// </summary>
        /// <returns></returns>
        public int UpdateModel(Juanzongduanluo model)
        {
            // Null properties are skipped, so only the supplied columns are overwritten.
            return freeSql.Update<Juanzongduanluo>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }
        /// <summary>
        /// 根据flid，文书类型和是否标记段落 查询相关卷宗段落
        /// </summary>
        /// <param name="flid">分类ID</param>
        /// <param name="docType">文书类型</param>
        /// <param name="state">是否标记</param>
        /// <returns></returns>
        public List<string> GetJuanzongduanluoIds(string flid, string docType, int? state = null)
        {
            ISelect<Juanzongduanluo> where = freeSql.Select<Juanzongduanluo>().Where(x => x.Fl_id == flid && x.Juanzongbianhao == docType);
            // Only whether state is set matters. Any value, 0 included, limits the result to
            // paragraphs with Panduanjieguo 1, while null returns every paragraph of the category
            // and type.
            if (state != null)
            {
                where = where.Where(x => x.Panduanjieguo == 1);
            }
            return where.ToList(x => x.Juanzongduanluoid);
        }

        /// <summary>
        /// 根据文书类型和分类ID 获取未验证的数据
        /// </summary>
        /// <param name="fl_Id"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        public List<UnVerifiedListDto> UnVerifiedList(string fl_Id, string docType)
        {
            // The null test is needed because a NULL Panduanjieguo does not satisfy != 1 in SQL;
            // together the two tests select every paragraph not marked 1. The docType match
            // ignores case and is skipped when docType is blank.
            return freeSql.Select<Juanzongduanluo>().Where(x => x.Panduanjieguo != 1 || x.Panduanjieguo == null)
                .Where(x => x.Fl_id == fl_Id)
                .WhereIf(!string.IsNullOrWhiteSpace(docType), x => x.Juanzongbianhao.ToLower() == docType.ToLower())
                .ToList(x => new UnVerifiedListDto
                {
                    ParagraphId = x.Juanzongduanluoid,
                    ParagraphCode = x.Duanluobianhao,
                    ParagraphContent = x.Duanluoneirong,
                    Flid = x.Fl_id
                });
        }

        /// <summary>
        /// 根据条件查询.
        /// </summary>
        /// <returns></returns>
        public List<Juanzongduanluo> GetWhereDataList(Func<ISelect<Juanzongduanluo>, ISelect<Juanzongduanluo>> funwhere)
        {
            // funwhere receives a fresh, unfiltered select and returns it with conditions added,
            // e.g. q => q.Where(x => x.Anhao == code).
            var where = freeSql.Select<Juanzongduanluo>();
            return funwhere(where).ToList(false);
        }
    }
}
