/*
 * Fetches the Guanlianjuanzong rows that belong to one task from the database selected by dbcode.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Guanlianjuanzong
    {
        IFreeSql freeSql;
        public DAL_Guanlianjuanzong(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        public List<Guanlianjuanzong> GetList(string taskId)
        {
            // Matches Renwuid exactly, so an unknown id gives an empty list.
            return freeSql.Select<Guanlianjuanzong>().Where(a => a.Renwuid == taskId).ToList(false);
        }
    }

}
