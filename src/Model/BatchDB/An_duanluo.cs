using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 段落
    /// </summary>
    public class An_duanluo
    {
        /// <summary>
        /// 段落id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Duanluoid { get; set; }

        /// <summary>
        /// 数据id
        /// </summary>
        public string Shujuid { get; set; }
    }
}
