namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 案件类型文书类型关系
    /// </summary>
    public class SYS_CaseTypeDocRel
    {
        /// <summary>
        /// 案件类型编码
        /// </summary>
        public string CT_Code { get; set; }

        /// <summary>
        /// 文书类型编码
        /// </summary>
        public string CD_Code { get; set; }

        /// <summary>
        /// 是否可分析文书
        /// </summary>
        public int? CDR_IsAnalysableDoc { get; set; }
    }
}
