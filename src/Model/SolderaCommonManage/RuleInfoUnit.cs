using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.SolderaCommonManage
{
    /// <summary>
    /// 解析规则
    /// </summary>
    public class RuleInfoUnit
    {
        /// <summary>
        /// 解析规则ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string RIU_ID { get; set; }

        /// <summary>
        /// 解析规则编码
        /// </summary>
        public string RIU_Code { get; set; }
    }
}
