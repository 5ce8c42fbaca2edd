/*
 * Reads and updates Renwuxinxi task rows. GetYongHuRenWuList also joins Fenxirizhi to split a
 * user's tasks by analysis result.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Renwuxinxi
    {
        IFreeSql freeSql;
        public DAL_Renwuxinxi(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }

        public List<Renwuxinxi> GetWaitRenwus()
        {
            return freeSql.Select<Renwuxinxi>().Where(x => x.Zhuangtai == 0 && x.Renwufangshi == 1).ToList(false);
        }
        public Renwuxinxi GetRenwuById(string id)
        {
            // Returns null when no task has this id.
            return freeSql.Select<Renwuxinxi>().Where(x => x.Renwuid == id).ToOne();
        }
        public int UpdateRenwuxinxi(Renwuxinxi renwuxinxi)
        {
            // Writes every column from the entity, nulls included, unlike the updates in the other
            // classes that skip nulls, so pass a task that was read in full, e.g. from
            // GetRenwuById.
            return freeSql.Update<Renwuxinxi>(renwuxinxi).ExecuteAffrows();
        }

        public Tuple<List<Renwuxinxi>, List<Renwuxinxi>, List<Renwuxinxi>> GetYongHuRenWuList(string yonghuid, int taskType, DateTime beginDT, DateTime endDT)
        {
            // All three queries use the same user, task type and inclusive Shijian range.
            List<Renwuxinxi> allTasks = freeSql.Select<Renwuxinxi>().Where(a => a.Yonghuid == yonghuid && a.Renwuleixing == taskType && a.Shijian >= beginDT && a.Shijian <= endDT)?.ToList(false);
            // The inner join yields one row per matching log, so a task with two logs of result 1
            // appears twice. Tasks with no log appear only in allTasks.
            List<Renwuxinxi> yijianRenwu = freeSql.Select<Renwuxinxi, Fenxirizhi>().InnerJoin((a, b) => a.Renwuid == b.RenwuId).Where((a, b) => a.Yonghuid == yonghuid && a.Renwuleixing == taskType && a.Shijian >= beginDT && a.Shijian <= endDT && b.Fenxijieguo == 1)?.ToList(false);
            List<Renwuxinxi> weibianRenwu = freeSql.Select<Renwuxinxi, Fenxirizhi>().InnerJoin((a, b) => a.Renwuid == b.RenwuId).Where((a, b) => a.Yonghuid == yonghuid && a.Renwuleixing == taskType && a.Shijian >= beginDT && a.Shijian <= endDT && b.Fenxijieguo == 0)?.ToList(false);
            // The tuple holds, in order, all tasks, tasks with result 1 and tasks with result 0.
            return new Tuple<List<Renwuxinxi>, List<Renwuxinxi>, List<Renwuxinxi>>(allTasks, yijianRenwu, weibianRenwu);
        }
    }
}
