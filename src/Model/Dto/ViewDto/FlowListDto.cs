using System;

namespace soldera.largebatchmanage.Model.Dto.ViewDto
{
    /// <summary>
    /// 分析流程列表
    /// </summary>
    public class FlowListDto
    {
        /// <summary>
        /// 配置id
        /// </summary>
        public string Peizhiid { get; set; }

        /// <summary>
        /// 案件类型
        /// </summary>
        public string Anjianleixing { get; set; }

        /// <summary>
        /// 证件类型关键字
        /// </summary>
        public string Juanzongcode { get; set; }

        /// <summary>
        /// 执行类型
        /// </summary>
        public int? Zhixingleixing { get; set; }

        /// <summary>
        /// 用户id
        /// </summary>
        public string Yonghuid { get; set; }

        /// <summary>
        /// 流程编号
        /// </summary>
        public string Liuchengbianhao { get; set; }

        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime? Charushijian { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? Gengxinshijian { get; set; }
    }
}
