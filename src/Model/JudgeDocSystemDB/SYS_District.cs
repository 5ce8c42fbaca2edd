namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 行政区划
    /// </summary>
    public class SYS_District
    {
        /// <summary>
        /// 父ID
        /// </summary>
        public string DT_ParentID { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public int? DT_Level { get; set; }
    }
}
