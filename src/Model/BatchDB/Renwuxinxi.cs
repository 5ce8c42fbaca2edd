using FreeSql.DataAnnotations;
using System;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 任务信息
    /// </summary>
    public class Renwuxinxi
    {
        /// <summary>
        /// 任务id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Renwuid { get; set; }

        /// <summary>
        /// 用户id
        /// </summary>
        public string Yonghuid { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int? Zhuangtai { get; set; }

        /// <summary>
        /// 任务方式
        /// </summary>
        public int? Renwufangshi { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public int? Renwuleixing { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? Shijian { get; set; }
    }
}
