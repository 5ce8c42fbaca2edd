namespace soldera.largebatchmanage.Model.ElementCenterCommon
{
    /// <summary>
    /// 收案信息
    /// </summary>
    public class Hsjc_Shouaxx
    {
        /// <summary>
        /// 案件id
        /// </summary>
        public string Anjid { get; set; }
    }
}
