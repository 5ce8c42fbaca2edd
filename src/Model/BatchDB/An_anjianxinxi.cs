using FreeSql.DataAnnotations;
using System;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 案件信息
    /// </summary>
    public class An_anjianxinxi
    {
        /// <summary>
        /// 案件id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Anjianid { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? Gengxinshijian { get; set; }
    }
}
