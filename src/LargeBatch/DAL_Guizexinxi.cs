/*
 * Maintains Guizexinxi rules per unit (Xinxiid) over FreeSql. It lists rules in Xuhao order, looks
 * them up by id, name or sequence number, and inserts, updates with null columns skipped, and
 * deletes them. GetMaxNo supplies the highest existing Xuhao for a unit, and GetCommonRuleList
 * returns the rules of one type that belong to other units.
 */
using FreeSql;
using soldera.largebatchmanage.Model.BatchDB;
using System.Collections.Generic;
using System.Linq;

namespace soldera.largebatchmanage.Dal.LargeBatch
{
    public class DAL_Guizexinxi
    {
        IFreeSql freeSql;
        public DAL_Guizexinxi(string dbcode)
        {
            freeSql = FreesqlFactory.GetFreeSql(dbcode);
        }
        public List<Guizexinxi> GetList(string unitid)
        {
            // Xuhao is compared as stored text here, so '10' sorts before '9', unlike the numeric
            // ordering in GetMaxNo.
            return freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid == unitid).OrderBy(a => a.Xuhao).ToList(false);
        }

        /// <summary>
        /// 获取通用规则列表
        /// </summary>
        /// <param name="unitid"></param>
        /// <param name="ruleType">0 阅卷规则1 审判监督规则</param>
        /// <returns></returns>
        public List<Guizexinxi> GetCommonRuleList(string unitid, string ruleType)
        {
            // A null or non-numeric ruleType fails to parse and leaves leixing at 0, so it selects
            // type-0 rules.
            int.TryParse(ruleType, out int leixing);
            // Leaves out the caller's own unit, so only rules owned by other units are returned.
            return freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid != unitid && a.Leixing == leixing).ToList(false);
        }

        public Guizexinxi Exists(string id)
        {
            // Returns null when no rule has this Guizeid.
            return freeSql.Select<Guizexinxi>().Where(a => a.Guizeid == id)?.First();
        }
        /// <summary>
        /// 添加规则.
        /// </summary>
        /// <param name="model">规则model</param>
        /// <returns></returns>
        public int Insert(Guizexinxi model)
        {
            return freeSql.Insert<Guizexinxi>(model).ExecuteAffrows();
        }

        /// <summary>
        /// 根据用户id和规则名称查询规则.
        /// </summary>
        /// <returns></returns>
        public Guizexinxi Exist(string unitid, string ruleName)
        {
            return freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid == unitid && a.Guizemingcheng == ruleName)?.First();
        }

        /// <summary>
        /// 根据用户id和序号查询规则.
        /// </summary>
        /// <returns></returns>
        public Guizexinxi FindByXH(string unitid, string xh)
        {
            return freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid == unitid && a.Xuhao == xh)?.First();
        }

        /// <summary>
        /// 根据用户查询序号最大值
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public string GetMaxNo(string unitId)
        {
            // Exits early for a unit with no rules, so First() below always finds a row; the check
            // loads the unit's whole rule list just to count it.
            if (freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid == unitId).ToList(false).Count == 0)
            {
                return string.Empty;
            }
            // Orders by the decimal value of Xuhao, so for '2', '9' and '10' this returns '10'.
            return freeSql.Select<Guizexinxi>().Where(a => a.Xinxiid == unitId)?.OrderByDescending(a => System.Convert.ToDecimal(a.Xuhao))?.First().Xuhao;
        }
        /// <summary>
        /// 修改规则.
        /// </summary>
        /// <param name="model">规则model</param>
        /// <returns></returns>
        public int Update(Guizexinxi model)
        {
            // Null properties on model are not written, so only the supplied columns change.
            return freeSql.Update<Guizexinxi>(model).SetSourceIgnore(model, col => col == null).ExecuteAffrows();
        }
        /// <summary>
        /// 删除规则.
        /// </summary>
        /// <param name="guizeid">规则ID</param>
        /// <returns></returns>
        public int Delete(string guizeid)
        {
            // Returns 0 when no rule has this id.
            return freeSql.Delete<Guizexinxi>().Where(a => a.Guizeid == guizeid).ExecuteAffrows();
        }
    }
}
