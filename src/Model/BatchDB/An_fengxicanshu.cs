using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 分析参数
    /// </summary>
    public class An_fengxicanshu
    {
        /// <summary>
        /// fl_id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Fl_id { get; set; }
    }
}
