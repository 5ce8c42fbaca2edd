using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 规则信息
    /// </summary>
    public class Guizexinxi
    {
        /// <summary>
        /// 规则ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string Guizeid { get; set; }

        /// <summary>
        /// 单元id
        /// </summary>
        public string Xinxiid { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string Xuhao { get; set; }

        /// <summary>
        /// 0 阅卷规则1 审判监督规则
        /// </summary>
        public int? Leixing { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string Guizemingcheng { get; set; }
    }
}
