/*
 * Finds case causes by case type, or by parent code and XmlPath. GetCaseCauseList first picks one
 * root cause linked to the case type through SYS_Casetype_CaseCauseRel. It then returns the
 * node-type-2 causes whose comma-separated AllParentId path begins with that root's CC_ID.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    /// <summary>
    /// 案由
    /// </summary>
    public class DAL_SYS_CaseCause
    {
        IFreeSql freeSql;
        public DAL_SYS_CaseCause(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        /// <summary>
        /// 获取案由列表
        /// </summary>
        /// <param name="caseType"></param>
        /// <returns></returns>
        public List<SYS_CaseCause> GetCaseCauseList(string caseType)
        {
            // A null or empty caseType gives null rather than an empty list, and so does an
            // unknown case type below.
            if (string.IsNullOrEmpty(caseType))
                return null;
            var rootCause = freeSql.Select<SYS_CaseCause, SYS_CaseType, SYS_Casetype_CaseCauseRel>()
                .InnerJoin((a, b, c) => b.CaseTypeID == c.CaseTypeID && a.CC_ID == c.CC_ID)
                .Where((a, b, c) => b.CT_Code == caseType)?.First();
            if (rootCause == null)
                return null;
            // The trailing comma keeps prefixes apart: for root "R1", "R1,A," matches but "R10,A,"
            // does not.
            return freeSql.Select<SYS_CaseCause>().Where(a =>a.CC_NodeType==2&& a.AllParentId.StartsWith(rootCause.CC_ID + ","))?.ToList();
        }
        /// <summary>
        /// 根据父节点编码  和路径找到案由
        /// </summary>
        /// <param name="parentCaseCauseCode"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public SYS_CaseCause GetCaseCause(string parentCaseCauseCode,string path)
        {
            // Commas on both sides make the match whole-segment, so code "7" finds ",7," in
            // "1,7,9," but not in "1,17,9,".
            string pid = ","+parentCaseCauseCode+",";
            return freeSql.Select<SYS_CaseCause>().Where(a=>a.XmlPath==path&&a.AllParentId.Contains(pid))?.First();
        }
    }
}
