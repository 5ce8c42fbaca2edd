/*
 * Gets the next ID from the shared Snowflake generator instance and returns it as a string.
 */
namespace soldera.largebatchmanage.Dal
{
    public static class BuildIDInfo
    {
        /// <summary>
        /// 生成ID
        /// </summary>
        /// <returns>ID</returns>
        public static string GetID()
        {
            return SolderaJudge.BuildIDS.Snowflake.Instance.GetId().ToString();
        }
    }
}
