/*
 * Reads case types: either the full list, or the code of a case type's parent. The parent is found
 * in two lookups, first from CT_Code to CT_ParentID, then from that ID back to a CT_Code.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    /// <summary>
    /// 案件类型
    /// </summary>
    public class DAL_SYS_CaseType
    {
        IFreeSql freeSql;
        public DAL_SYS_CaseType(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 获取案件类型列表
        /// </summary>
        /// <returns></returns>
        public List<SYS_CaseType> GetCaseTypeList()
        {
            return freeSql.Select<SYS_CaseType>()?.ToList();
        }
        /// <summary>
        /// 根据案件类型获取父的案件类型Code
        /// </summary>
        /// <param name="caseType"></param>
        /// <returns></returns>
        public string GetParentCaseType(string caseType)
        {
            // First returns null for an unknown code, so parentID becomes null through the ?.
            // chain.
            var parentID = freeSql.Select<SYS_CaseType>().Where(a => a.CT_Code == caseType)?.First()?.CT_ParentID;
            var caseTypeCode = freeSql.Select<SYS_CaseType>().Where(a => a.CaseTypeID == parentID)?.First()?.CT_Code;
            // Null comes back when the second lookup finds no row.
            return caseTypeCode;
        }
    }
}
