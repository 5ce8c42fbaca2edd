/*
 * Reads Hsjc_Shouaxx rows through the FreeSql instance for the given database code and returns the
 * first row for a case id, or null when none matches.
 */
using soldera.largebatchmanage.Model.ElementCenterCommon;
using System.Linq;

namespace soldera.largebatchmanage.Dal.SolderaElementCenterCommon
{
    public class DAL_Shouaxx
    {
        private IFreeSql freeSql;

        public DAL_Shouaxx(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        public Hsjc_Shouaxx GetShouaxx(string anjid)
        {
            return freeSql.Select<Hsjc_Shouaxx>().Where(a => a.Anjid == anjid)?.First();
        }
    }
}
