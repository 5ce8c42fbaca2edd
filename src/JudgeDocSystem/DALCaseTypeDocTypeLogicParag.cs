/*
 * Reads logic-paragraph rows through FreeSql, either as a tree for one document type ID or as a
 * flat name-and-code list for a document type code looked up through SYS_CaseType_DocType.
 */
using FreeSql;
using soldera.largebatchmanage.Model.Dto.TreeDto;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    /// <summary>
    /// 案件类型文书类型逻辑段
    /// </summary>
    public class DALCaseTypeDocTypeLogicParag
    {
        IFreeSql freeSql;
        /// <summary>
        /// Every query in the class runs on the IFreeSql instance obtained here for dbcode.
        /// </summary>
        public DALCaseTypeDocTypeLogicParag(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 根据文书获取逻辑段树  做成树形结构
        /// </summary>
        /// <param name="docTypeId"></param>
        /// <returns></returns>
        public List<LogicParagTreeDto> GetLogicParagTree(string docTypeId)
        {
            // AsTreeCte expands the filtered rows into their descendants with a recursive CTE, and
            // ToTreeList nests the flat result into parent-child lists.
            var tree = freeSql.Select<LogicParagTreeDto>()
                .Where(x => x.CDID == docTypeId)
                .AsTreeCte()
                .Distinct()
                .ToTreeList();
            // Only the top-level list is sorted by CDLShowIndex; child lists keep the order
            // ToTreeList gave them.
            return tree.OrderBy(x => x.CDLShowIndex).ToList();
        }
      
        /// <summary>
        /// 根据文书类型编码获取逻辑段
        /// </summary>
        /// <param name="docType"></param>
        /// <returns></returns>
        public List<LogicParagTreeDto> GetLogicParagByDocTypecode(string docType)
        {
            // Only CDLName and CDLCode are filled in, and Distinct runs in memory after ToList.
            return freeSql.Select<LogicParagTreeDto, SYS_CaseType_DocType>()
                .LeftJoin((a, b) => a.CDID == b.CD_ID)
                .Where((a, b) => b.CD_Code == docType)
                .ToList<LogicParagTreeDto>((a, b) => new LogicParagTreeDto() { CDLName = a.CDLName, CDLCode = a.CDLCode }).Distinct().ToList();
        }
    }
}
