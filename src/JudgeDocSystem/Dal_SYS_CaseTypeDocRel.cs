/*
 * Lists the document types configured for a case type code, joining SYS_CaseType_DocType to
 * SYS_CaseTypeDocRel on CD_Code.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    /// <summary>
    /// 案件类型文书类型关系
    /// </summary>
    public class DAL_SYS_CaseTypeDocRel
    {
        IFreeSql freeSql;
        public DAL_SYS_CaseTypeDocRel(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 获取案件类型下的文书列表
        /// </summary>
        /// <param name="caseTypeCode"></param>
        /// <returns></returns>
        public List<SYS_CaseType_DocType> GetDocByCaseType(string caseTypeCode)
        {
            // A row is kept only when the relation marks the document as analysable
            // (CDR_IsAnalysableDoc 1) and the document's CD_DocType is 1; other documents of the
            // case type are left out.
            return freeSql.Select<SYS_CaseType_DocType, SYS_CaseTypeDocRel>()
                .InnerJoin((a, b) => a.CD_Code == b.CD_Code)
                .Where((a, b) => b.CDR_IsAnalysableDoc == 1 && b.CT_Code == caseTypeCode && a.CD_DocType == 1)?.ToList();
        }
    }
}
