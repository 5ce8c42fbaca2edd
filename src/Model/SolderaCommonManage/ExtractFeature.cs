namespace soldera.largebatchmanage.Model.SolderaCommonManage
{
    /// <summary>
    /// 提取特征
    /// </summary>
    public class ExtractFeature
    {
        /// <summary>
        /// 解析规则ID
        /// </summary>
        public string RIUID { get; set; }

        /// <summary>
        /// 提取信息ID
        /// </summary>
        public string EXIID { get; set; }

        /// <summary>
        /// 特征名称
        /// </summary>
        public string EFFeatureName { get; set; }
    }
}
