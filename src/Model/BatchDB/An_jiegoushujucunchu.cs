using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 结构数据存储
    /// </summary>
    [Table(Name = "an_jiegoushujucunchu")]
    public class An_jiegoushujucunchu
    {
        /// <summary>
        /// 结构数据存储id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Jiegoushujucunchuid { get; set; }

        /// <summary>
        /// 数据id
        /// </summary>
        public string Shujuid { get; set; }

        /// <summary>
        /// 存储类型1.发送端读取内容数据|2.分析后内容|3.源文件
        /// </summary>
        public string Cunchuleixing { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        public string Wenjianid { get; set; }
    }
}
