using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 案件类型
    /// </summary>
    public class SYS_CaseType
    {
        /// <summary>
        /// 案件类型ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string CaseTypeID { get; set; }

        /// <summary>
        /// 案件类型编码
        /// </summary>
        public string CT_Code { get; set; }

        /// <summary>
        /// 父案件类型ID
        /// </summary>
        public string CT_ParentID { get; set; }
    }
}
