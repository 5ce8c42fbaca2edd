namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 案件类型案由关系
    /// </summary>
    public class SYS_Casetype_CaseCauseRel
    {
        /// <summary>
        /// 案件类型ID
        /// </summary>
        public string CaseTypeID { get; set; }

        /// <summary>
        /// 案由ID
        /// </summary>
        public string CC_ID { get; set; }
    }
}
