using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 文书类型
    /// </summary>
    public class SYS_CaseType_DocType
    {
        /// <summary>
        /// 文书类型ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string CD_ID { get; set; }

        /// <summary>
        /// 文书类型编码
        /// </summary>
        public string CD_Code { get; set; }

        /// <summary>
        /// 文书类别
        /// </summary>
        public int? CD_DocType { get; set; }
    }
}
