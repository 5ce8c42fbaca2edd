using FreeSql.DataAnnotations;
using System.Collections.Generic;

namespace soldera.largebatchmanage.Model.Dto.TreeDto
{
    /// <summary>
    /// 逻辑段树
    /// </summary>
    [Table(Name = "SYS_CaseType_DocType_LogicParag")]
    public class LogicParagTreeDto
    {
        /// <summary>
        /// 逻辑段ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string CDLID { get; set; }

        /// <summary>
        /// 父逻辑段ID
        /// </summary>
        public string CDLParentID { get; set; }

        /// <summary>
        /// 文书类型ID
        /// </summary>
        public string CDID { get; set; }

        /// <summary>
        /// 逻辑段名称
        /// </summary>
        public string CDLName { get; set; }

        /// <summary>
        /// 逻辑段编码
        /// </summary>
        public string CDLCode { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int? CDLShowIndex { get; set; }

        /// <summary>
        /// 子逻辑段
        /// </summary>
        [Navigate(nameof(CDLParentID))]
        public List<LogicParagTreeDto> Childs { get; set; }
    }
}
