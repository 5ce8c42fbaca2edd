using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 数据结构详情
    /// </summary>
    public class Shujujiegouxiangqing
    {
        /// <summary>
        /// 详情id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Xiangqingid { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int? Leixingid { get; set; }

        /// <summary>
        /// 文书类型
        /// </summary>
        public string Juanzongbianhao { get; set; }

        /// <summary>
        /// 案件类型
        /// </summary>
        public string Anjianleixing { get; set; }

        /// <summary>
        /// 案由编码
        /// </summary>
        public string Anyouid { get; set; }

        /// <summary>
        /// 案号
        /// </summary>
        public string Anhao { get; set; }

        /// <summary>
        /// fl_id
        /// </summary>
        public string Fl_id { get; set; }

        /// <summary>
        /// 路径
        /// </summary>
        public string Lujing { get; set; }

        /// <summary>
        /// 节点id
        /// </summary>
        public string Jiedianid { get; set; }
    }
}
