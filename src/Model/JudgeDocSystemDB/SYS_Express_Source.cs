namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 表达式来源
    /// </summary>
    public class SYS_Express_Source
    {
        /// <summary>
        /// 案由ID
        /// </summary>
        public string CC_ID { get; set; }

        /// <summary>
        /// 来源ID
        /// </summary>
        public string Source_ID { get; set; }
    }
}
