namespace soldera.largebatchmanage.Model.Dto.ViewDto
{
    /// <summary>
    /// 未验证段落
    /// </summary>
    public class UnVerifiedListDto
    {
        /// <summary>
        /// 段落ID
        /// </summary>
        public string ParagraphId { get; set; }

        /// <summary>
        /// 段落编号
        /// </summary>
        public string ParagraphCode { get; set; }

        /// <summary>
        /// 段落内容
        /// </summary>
        public string ParagraphContent { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public string Flid { get; set; }
    }
}
