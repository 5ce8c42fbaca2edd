/*
 * Looks up the single Juanzongliebiao row for a category id (Fl_id) in the database selected by
 * dbcode.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Juanzongliebiao
    {
        IFreeSql freeSql;
        public DAL_Juanzongliebiao(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        public Juanzongliebiao GetJuanzongliebiao(string fl_id)
        {
            // Returns null when no row matches.
            return freeSql.Select<Juanzongliebiao>().Where(a => a.Fl_id == fl_id)?.First();
        }
    }
}
