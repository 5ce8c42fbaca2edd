using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 数据内容
    /// </summary>
    [Table(Name = "an_shujuneirong")]
    public class An_shujuneirong
    {
        /// <summary>
        /// 数据id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Shujuid { get; set; }

        /// <summary>
        /// 案件id
        /// </summary>
        public string Anjianid { get; set; }

        /// <summary>
        /// 62标准的fl_id
        /// </summary>
        public string Sf_id { get; set; }

        /// <summary>
        /// 数据源编号
        /// </summary>
        public string Shujuyuanbianhao { get; set; }
    }
}
