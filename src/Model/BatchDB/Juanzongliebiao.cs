namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 卷宗列表
    /// </summary>
    public class Juanzongliebiao
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        public string Fl_id { get; set; }
    }
}
