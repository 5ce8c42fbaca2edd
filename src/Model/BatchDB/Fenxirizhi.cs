using FreeSql.DataAnnotations;
using System;

namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 案件分析日志
    /// </summary>
    public class Fenxirizhi
    {
        /// <summary>
        /// 分析id
        /// </summary>
        [Column(IsPrimary = true)]
        public string Fenxiid { get; set; }

        /// <summary>
        /// 任务id
        /// </summary>
        public string RenwuId { get; set; }

        /// <summary>
        /// 案号
        /// </summary>
        public string Anhao { get; set; }

        /// <summary>
        /// 案件类型
        /// </summary>
        public string Anjianleixing { get; set; }

        /// <summary>
        /// 案由
        /// </summary>
        public string Anyou { get; set; }

        /// <summary>
        /// 法院代字
        /// </summary>
        public string Fayuandaizi { get; set; }

        /// <summary>
        /// 法院id
        /// </summary>
        public string Fayuanid { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? Shijian { get; set; }

        /// <summary>
        /// 分析结果
        /// </summary>
        public int? Fenxijieguo { get; set; }

        /// <summary>
        /// 异常
        /// </summary>
        public int? Yichang { get; set; }

        /// <summary>
        /// 异常详情
        /// </summary>
        public string Yichangxiangqing { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int? Zhuangtai { get; set; }
    }
}
