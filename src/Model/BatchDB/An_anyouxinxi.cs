using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 案由信息
    /// </summary>
    public class An_anyouxinxi
    {
        /// <summary>
        /// 案件id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Anjianid { get; set; }
    }
}
