using FreeSql.DataAnnotations;

namespace soldera.largebatchmanage.Model.SolderaCommonManage
{
    /// <summary>
    /// 提取信息
    /// </summary>
    public class ExtractInfo
    {
        /// <summary>
        /// 提取信息ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string EXIID { get; set; }

        /// <summary>
        /// XML路径
        /// </summary>
        public string EXIXmlPath { get; set; }

        /// <summary>
        /// 模块编码
        /// </summary>
        public string EXIModuleCode { get; set; }
    }
}
