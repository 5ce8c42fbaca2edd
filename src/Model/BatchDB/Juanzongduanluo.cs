using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 卷宗段落
    /// </summary>
    public class Juanzongduanluo
    {
        /// <summary>
        /// 段落ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string Juanzongduanluoid { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public string Fl_id { get; set; }

        /// <summary>
        /// 案号
        /// </summary>
        public string Anhao { get; set; }

        /// <summary>
        /// 段落编号
        /// </summary>
        public string Duanluobianhao { get; set; }

        /// <summary>
        /// 文书类型
        /// </summary>
        public string Juanzongbianhao { get; set; }

        /// <summary>
        /// 判断结果, 1 为已验证
        /// </summary>
        public int? Panduanjieguo { get; set; }

        /// <summary>
        /// 段落内容
        /// </summary>
        public string Duanluoneirong { get; set; }
    }
}
