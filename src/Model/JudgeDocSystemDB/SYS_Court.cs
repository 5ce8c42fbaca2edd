using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.JudgeDocSystemDB
{
    /// <summary>
    /// 法院
    /// </summary>
    public class SYS_Court
    {
        /// <summary>
        /// 法院ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string CourtID { get; set; }

        /// <summary>
        /// 法院名称
        /// </summary>
        public string CH_Name { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string CH_Province { get; set; }
    }
}
