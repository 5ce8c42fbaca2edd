/*
 * Tests DAL_Fenxiliuchengguanli, DAL_Fenxirizhi, DAL_Guizexinxi and DAL_Renwuxinxi against the
 * database reached through DbFixture's Code. Rows are either inserted through the class under test
 * or put in with Seed. Each test writes its own rows, then checks lists, lookups, updates and
 * deletes against them. Ids carry a per-test prefix such as J16 or J22, and checks that could also
 * see other tests' rows filter on that prefix.
 */
using soldera.largebatchmanage.Dal.LargeBatch;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Linq;
using Xunit;
using static soldera.largebatchmanage.Tests.DbFixture;

namespace soldera.largebatchmanage.Tests
{
    /// <summary>
    /// Puts the class in the xUnit collection named db, so its tests do not run in parallel with
    /// other classes in that collection.
    /// </summary>
    [Collection("db")]
    public class AnalysisFlowTests
    {
        [Fact]
        public void FlowsFilteredFoundUpdatedAndDeleted()
        {
            var dal = new DAL_Fenxiliuchengguanli(Code);
            var start = new DateTime(2026, 1, 1);
            // Three rows are added. J16A and J16B share Anjianleixing J16MS, while J16A and J16C
            // share Juanzongcode QS and Zhixingleixing 1. Charushijian rises from J16C to J16B to
            // J16A.
            dal.InsertModel(new Fenxiliuchengguanli { Peizhiid = "J16A", Anjianleixing = "J16MS", Juanzongcode = "QS", Zhixingleixing = 1, Yonghuid = "U1", Charushijian = start.AddDays(2) });
            dal.InsertModel(new Fenxiliuchengguanli { Peizhiid = "J16B", Anjianleixing = "J16MS", Juanzongcode = "ZJ", Zhixingleixing = 2, Charushijian = start.AddDays(1) });
            dal.InsertModel(new Fenxiliuchengguanli { Peizhiid = "J16C", Anjianleixing = "J16XS", Juanzongcode = "QS", Zhixingleixing = 1, Charushijian = start });

            // A blank Juanzongcode and a null Zhixingleixing add no filter, so both J16MS rows
            // come back, J16B (start plus one day) ahead of J16A (start plus two).
            Assert.Equal(new[] { "J16B", "J16A" }, dal.GetLiuChengList("J16MS", " ", null).Select(x => x.Peizhiid));
            // Filtering on QS and 1 matches J16A and J16C, again with the earlier Charushijian
            // first.
            Assert.Equal(new[] { "J16C", "J16A" }, dal.GetLiuChengList(null, "QS", 1).Select(x => x.Peizhiid).Where(x => x.StartsWith("J16")));
            // J16A is the only J16MS and QS row, and its Zhixingleixing is 1, so asking for 2
            // gives nothing.
            Assert.Empty(dal.GetLiuChengList("J16MS", "QS", 2));
            // An empty string counts as no filter, just like null.
            Assert.Equal(3, dal.GetLiuChengList("", null, null).Count(x => x.Peizhiid.StartsWith("J16")));

            Assert.True(dal.IsExists("J16MS", "QS"));
            // The third argument leaves that Peizhiid out of the check; J16A is the only J16MS and
            // QS row, so the answer turns false.
            Assert.False(dal.IsExists("J16MS", "QS", "J16A"));
            Assert.False(dal.IsExists("J16XS", "ZJ"));
            // Only Peizhiid and Liuchengbianhao are set, and the next lines require the stored
            // Yonghuid and Anjianleixing to survive the update.
            Assert.Equal(1, dal.UpdateModel(new Fenxiliuchengguanli { Peizhiid = "J16A", Liuchengbianhao = "L1" }));
            var updated = dal.GetSingleInfo("J16A");
            Assert.Equal(("L1", "U1", "J16MS"), (updated.Liuchengbianhao, updated.Yonghuid, updated.Anjianleixing));

            Assert.Equal(1, dal.DeleteModel("J16B"));
            // With one argument, IsExists looks up a Peizhiid; J16B is gone after the delete while
            // J16C stays.
            Assert.False(dal.IsExists("J16B"));
            Assert.True(dal.IsExists("J16C"));
        }

        [Fact]
        public void QuestionDocumentsCarryTheirOwnTask()
        {
            Seed(new Renwuxinxi { Renwuid = "J17R1", Renwuleixing = 1 }, new Renwuxinxi { Renwuid = "J17R2", Renwuleixing = 2 });
            // J17L3 matches J17L1 on Anjianleixing and Fayuanid but has Fenxijieguo 1, and the
            // lookups below never return it.
            Seed(new Fenxirizhi { Fenxiid = "J17L1", RenwuId = "J17R1", Fenxijieguo = 0, Anjianleixing = "J17MS", Fayuanid = "J17C1", Anhao = "A1" },
                new Fenxirizhi { Fenxiid = "J17L2", RenwuId = "J17R2", Fenxijieguo = 0, Anjianleixing = "J17XS", Fayuanid = "J17C2", Anhao = "A2" },
                new Fenxirizhi { Fenxiid = "J17L3", RenwuId = "J17R1", Fenxijieguo = 1, Anjianleixing = "J17MS", Fayuanid = "J17C1" });
            var dal = new DAL_Fenxirizhi(Code);

            // Filtering on J17MS returns only J17L1, with Renwuleixing 1 taken from its task
            // J17R1.
            var byCaseType = Assert.Single(dal.GetQustionDocumentList("J17MS", null, null, null));
            Assert.Equal(("J17L1", "J17R1", 1), (byCaseType.Fenxiid, byCaseType.RenwuId, byCaseType.Renwuleixing.Value));
            // A blank first argument is no filter. Fayuanid J17C2 and Anhao A2 pick J17L2, which
            // carries Renwuleixing 2 from J17R2.
            var byCourt = Assert.Single(dal.GetQustionDocumentList(" ", "J17C2", "A2", null));
            Assert.Equal(("J17L2", "J17R2", 2), (byCourt.Fenxiid, byCourt.RenwuId, byCourt.Renwuleixing.Value));

            // Only Zhuangtai is set, and the check below requires Anhao A1 to be kept.
            Assert.Equal(1, dal.UpdateModel(new Fenxirizhi { Fenxiid = "J17L1", Zhuangtai = 1 }));
            var updated = Assert.Single(dal.GetQustionDocumentList(null, "J17C1", null, null));
            Assert.Equal((1, "A1"), (updated.Zhuangtai.Value, updated.Anhao));
        }

        [Fact]
        public void RulesOfUnitCommonRulesAndHighestNumber()
        {
            var dal = new DAL_Guizexinxi(Code);
            // J19U1 gets Xuhao 9, 10 and 2 (the 2 with Leixing 0); J19U2 gets 1 with Leixing 1 and
            // 3 with Leixing 0.
            dal.Insert(new Guizexinxi { Guizeid = "J19A", Xinxiid = "J19U1", Xuhao = "9", Leixing = 1, Guizemingcheng = "九" });
            dal.Insert(new Guizexinxi { Guizeid = "J19B", Xinxiid = "J19U1", Xuhao = "10", Leixing = 1, Guizemingcheng = "十" });
            dal.Insert(new Guizexinxi { Guizeid = "J19C", Xinxiid = "J19U1", Xuhao = "2", Leixing = 0, Guizemingcheng = "二" });
            dal.Insert(new Guizexinxi { Guizeid = "J19D", Xinxiid = "J19U2", Xuhao = "1", Leixing = 1, Guizemingcheng = "一" });
            dal.Insert(new Guizexinxi { Guizeid = "J19E", Xinxiid = "J19U2", Xuhao = "3", Leixing = 0, Guizemingcheng = "三" });

            // The expected order 10, 2, 9 is the text order of Xuhao, not number order, and the
            // Leixing 0 rule is included.
            Assert.Equal(new[] { "10", "2", "9" }, dal.GetList("J19U1").Select(x => x.Xuhao));
            // Neither answer holds a J19U1 rule. "1" gives only J19D, the J19U2 rule with Leixing
            // 1, and "x" gives only J19E, the one with Leixing 0.
            Assert.Equal("J19D", Assert.Single(dal.GetCommonRuleList("J19U1", "1")).Guizeid);
            Assert.Equal("J19E", Assert.Single(dal.GetCommonRuleList("J19U1", "x")).Guizeid);
            // Here Xuhao is compared as a number, so 10 beats 9 and 2; a unit with no rules gives
            // an empty string.
            Assert.Equal("10", dal.GetMaxNo("J19U1"));
            Assert.Equal(string.Empty, dal.GetMaxNo("J19U3"));
            Assert.Equal("J19B", dal.FindByXH("J19U1", "10").Guizeid);
            // Exist matches a Guizemingcheng within one unit; 二 belongs to J19U1, so asking J19U2
            // gives null.
            Assert.Equal("J19C", dal.Exist("J19U1", "二").Guizeid);
            Assert.Null(dal.Exist("J19U2", "二"));

            // Only Xuhao is set, and the next line requires Guizemingcheng to be kept.
            Assert.Equal(1, dal.Update(new Guizexinxi { Guizeid = "J19C", Xuhao = "11" }));
            Assert.Equal(("11", "二"), (dal.Exists("J19C").Xuhao, dal.Exists("J19C").Guizemingcheng));
            Assert.Equal(1, dal.Delete("J19C"));
            Assert.Null(dal.Exists("J19C"));
            Assert.NotNull(dal.Exists("J19A"));
        }

        [Fact]
        public void TasksWaitingUpdatedAndOfUserInRange()
        {
            var begin = new DateTime(2026, 5, 1);
            var end = new DateTime(2026, 5, 31);
            // J22R1 and J22R2 sit on the range's first and last instant. J22R3 is one second past
            // the end, J22R4 has Renwuleixing 2 and J22R5 belongs to another user.
            Seed(new Renwuxinxi { Renwuid = "J22R1", Yonghuid = "J22U", Renwuleixing = 1, Shijian = begin, Zhuangtai = 0, Renwufangshi = 1 },
                new Renwuxinxi { Renwuid = "J22R2", Yonghuid = "J22U", Renwuleixing = 1, Shijian = end, Zhuangtai = 1, Renwufangshi = 1 },
                new Renwuxinxi { Renwuid = "J22R3", Yonghuid = "J22U", Renwuleixing = 1, Shijian = end.AddSeconds(1), Zhuangtai = 0, Renwufangshi = 0 },
                new Renwuxinxi { Renwuid = "J22R4", Yonghuid = "J22U", Renwuleixing = 2, Shijian = begin },
                new Renwuxinxi { Renwuid = "J22R5", Yonghuid = "J22V", Renwuleixing = 1, Shijian = begin });
            // J22R2 has two logs with Fenxijieguo 0, and J22R1 has one with Fenxijieguo 1.
            Seed(new Fenxirizhi { Fenxiid = "J22L1", RenwuId = "J22R1", Fenxijieguo = 1 }, new Fenxirizhi { Fenxiid = "J22L2", RenwuId = "J22R2", Fenxijieguo = 0 },
                new Fenxirizhi { Fenxiid = "J22L3", RenwuId = "J22R2", Fenxijieguo = 0 }, new Fenxirizhi { Fenxiid = "J22L4", RenwuId = "J22R3", Fenxijieguo = 0 });
            var dal = new DAL_Renwuxinxi(Code);

            var tasks = dal.GetYongHuRenWuList("J22U", 1, begin, end);
            // Item1 keeps both ends of the range inclusive and drops the other three tasks.
            Assert.Equal(new[] { "J22R1", "J22R2" }, tasks.Item1.Select(x => x.Renwuid));
            // Item2 expects only J22R1, the in-range task with Zhuangtai 0 and a Fenxijieguo 1
            // log.
            Assert.Equal(new[] { "J22R1" }, tasks.Item2.Select(x => x.Renwuid));
            // Item3 holds J22R2 once for each of its two Fenxijieguo 0 logs, so a task repeats for
            // each matching log row.
            Assert.Equal(new[] { "J22R2", "J22R2" }, tasks.Item3.Select(x => x.Renwuid));

            // J22R3 also has Zhuangtai 0 but is not expected; it differs from J22R1 in
            // Renwufangshi 0 and in Shijian.
            Assert.Equal(new[] { "J22R1" }, dal.GetWaitRenwus().Select(x => x.Renwuid).Where(x => x.StartsWith("J22")));
            Assert.Equal(1, dal.UpdateRenwuxinxi(new Renwuxinxi { Renwuid = "J22R3", Zhuangtai = 2 }));
            var updated = dal.GetRenwuById("J22R3");
            // Unlike the other updates in this file, this one is expected to clear fields left
            // null: Yonghuid and Shijian come back null.
            Assert.Equal((2, null, null), (updated.Zhuangtai.Value, updated.Yonghuid, updated.Shijian));
            Assert.Null(dal.GetRenwuById("J22R9"));
        }
    }
}
