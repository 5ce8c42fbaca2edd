/*
 * Resolves rule IDs and codes from RuleInfoUnit rows through the FreeSql instance registered for
 * the given database code. One lookup goes through ExtractFeature and ExtractInfo to find the rule
 * tied to a feature. The other two map between RIU_ID and RIU_Code.
 */
using soldera.largebatchmanage.Model.SolderaCommonManage;

namespace soldera.largebatchmanage.Dal.SolderaCommonManage
{
    public class DAL_RuleInfoUnit
    {
        private IFreeSql freeSql;

        public DAL_RuleInfoUnit(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        /// <summary>
        /// 处理方式描述查询解析规则ID
        /// </summary>
        /// <param name="xmlPath">XML路径</param>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="featureName">特征名称</param>
        /// <returns>解析规则ID</returns>
        public string GetRiuID(string xmlPath, string moduleCode, string featureName)
        {

            // Joins each rule to its features on RIU_ID = RIUID, and each feature to its
            // ExtractInfo on EXIID. It then keeps rows where path, module code and feature name
            // all match, and First yields the RuleInfoUnit entity.
            var riu = freeSql.Select<RuleInfoUnit, ExtractFeature, ExtractInfo>()
                .InnerJoin((a, b, c) => a.RIU_ID == b.RIUID && b.EXIID == c.EXIID)
                .Where((a, b, c) => c.EXIXmlPath == xmlPath && c.EXIModuleCode == moduleCode && b.EFFeatureName == featureName).First();
            if (riu != null)
            {
                return riu.RIU_ID;
            }
            else
            {
                // No match gives an empty string here, whereas the code-based lookups below give
                // null.
                return string.Empty;
            }
        }

        /// <summary>
        /// 分析规则查询解析规则ID
        /// </summary>
        /// <param name="riuCode">解析规则编码</param>
        /// <returns>解析规则ID</returns>
        public string GetRiuID(string riuCode)
        {
            return freeSql.Select<RuleInfoUnit>().Where(a => a.RIU_Code == riuCode)?.First()?.RIU_ID;
        }

        /// <summary>
        /// 解析规则ID查询编码
        /// </summary>
        /// <param name="RIUID">解析规则ID</param>
        /// <returns>解析规则编码</returns>
        public string GetRiuCode(string RIUID)
        {
            return freeSql.Select<RuleInfoUnit>().Where(a => a.RIU_ID == RIUID)?.First()?.RIU_Code;
        }
    }
}
