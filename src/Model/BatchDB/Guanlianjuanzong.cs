namespace soldera.largebatchmanage.Model.BatchDB
{
    /// <summary>
    /// 关联卷宗
    /// </summary>
    public class Guanlianjuanzong
    {
        /// <summary>
        /// 任务id
        /// </summary>
        public string Renwuid { get; set; }
    }
}
