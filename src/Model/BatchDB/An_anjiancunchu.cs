using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 案件存储
    /// </summary>
    public class An_anjiancunchu
    {
        /// <summary>
        /// 案件存储id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Anjiancunchuid { get; set; }

        /// <summary>
        /// 案件id
        /// </summary>
        public string Anjianid { get; set; }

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
