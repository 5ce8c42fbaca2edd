using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 案由
    /// </summary>
    public class SYS_CaseCause
    {
        /// <summary>
        /// 案由ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string CC_ID { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        public int? CC_NodeType { get; set; }

        /// <summary>
        /// 逗号分隔的祖先ID
        /// </summary>
        public string AllParentId { get; set; }

        /// <summary>
        /// XML路径
        /// </summary>
        public string XmlPath { get; set; }
    }
}
