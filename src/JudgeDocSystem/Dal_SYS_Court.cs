/*
 * Looks up SYS_Court rows: all of them, those in one province, a court's ID from its name, or its
 * name from its ID.
 */
using FreeSql;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.JudgeDocSystem
{
    public class DAL_SYS_Court
    {
        IFreeSql freeSql;
        public DAL_SYS_Court(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        public List<SYS_Court> GetCourtList()
        {
            return freeSql.Select<SYS_Court>().ToList();
        }

        /// <summary>
        /// Matches the province by exact equality with CH_Province.
        /// </summary>
        public List<SYS_Court> GetCourtList(string province)
        {
            return freeSql.Select<SYS_Court>().Where(a => a.CH_Province == province).ToList();
        }

        public string GetCourtIDByName(string name)
        {
            // If names repeat, First picks one row; a missing name yields string.Empty, not null,
            // so callers must test for an empty string.
            var court = freeSql.Select<SYS_Court>().Where(a => a.CH_Name == name)?.First();
            if (court == null)
            {
                return string.Empty;
            }
            return court.CourtID;
        }

        public string GetCourtNameByID(string id)
        {
            // Follows the same empty-string rule as the name lookup.
            var court = freeSql.Select<SYS_Court>().Where(a => a.CourtID == id)?.First();
            if (court == null)
            {
                return string.Empty;
            }
            return court.CH_Name;
        }
    }
}
