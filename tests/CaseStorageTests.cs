/*
 * Tests seven DAL_An classes, DAL_AN_Jiegoushujucunchu among them, against the database reached
 * through DbFixture's Code. Each test inserts or seeds rows with its own id prefix, from J10 to
 * J26, then checks the class's lookups, lists and updates. The last test also reads the DataTable
 * from GetAnalysisResult, whose rows must carry values from the seeded An_shujuneirong and
 * An_jiegoushujucunchu rows.
 */
using soldera.largebatchmanage.app.Dal.LargeBatch;
using soldera.largebatchmanage.Dal.LargeBatch;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.Data;
using System.Linq;
using Xunit;
using static soldera.largebatchmanage.Tests.DbFixture;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class CaseStorageTests
    {
        [Fact]
        public void StructuredDataStorageFindInsertUpdate()
        {
            var dal = new DAL_AN_Jiegoushujucunchu(Code);
            Assert.Equal(1, dal.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J10A", Shujuid = "J10S1", Cunchuleixing = "1", Wenjianid = "J10W1" }));
            Assert.Equal(1, dal.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J10B", Shujuid = "J10S2", Cunchuleixing = "2", Wenjianid = "J10W2" }));

            // Exists here takes a Wenjianid, not the row id: J10W2 finds J10B, and an unused one
            // gives null.
            Assert.Equal("J10B", dal.Exists("J10W2").Jiegoushujucunchuid);
            Assert.Null(dal.Exists("J10W3"));
            // Only Wenjianid is set; the row is then found under J10W3 with its Shujuid and
            // Cunchuleixing kept.
            Assert.Equal(1, dal.Update(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J10B", Wenjianid = "J10W3" }));
            var updated = dal.Exists("J10W3");
            Assert.Equal(("J10B", "J10S2", "2"), (updated.Jiegoushujucunchuid, updated.Shujuid, updated.Cunchuleixing));
        }

        [Fact]
        public void CasesFilteredNewestFirst()
        {
            var dal = new DAL_An_anjianxinxi(Code);
            dal.Insert(new An_anjianxinxi { Anjianid = "J11A", Gengxinshijian = new DateTime(2026, 1, 1) });
            dal.Insert(new An_anjianxinxi { Anjianid = "J11B", Gengxinshijian = new DateTime(2026, 3, 1) });
            dal.Insert(new An_anjianxinxi { Anjianid = "J11C", Gengxinshijian = new DateTime(2026, 2, 1) });

            // The filter passed in narrows the list to J11 rows, and the result must come newest
            // Gengxinshijian first: March, February, January.
            Assert.Equal(new[] { "J11B", "J11C", "J11A" }, dal.GetWhereCaseList(s => s.Where(a => a.Anjianid.StartsWith("J11"))).Select(a => a.Anjianid));
            Assert.Equal(3, dal.GetAllCases().Count(a => a.Anjianid.StartsWith("J11")));
            Assert.Null(dal.Exists("J11D"));
            Assert.Equal(1, dal.Update(new An_anjianxinxi { Anjianid = "J11A", Gengxinshijian = new DateTime(2026, 4, 1) }));
            // Exists looks up by Anjianid, and the updated date must be read back.
            Assert.Equal(new DateTime(2026, 4, 1), dal.Exists("J11A").Gengxinshijian);
        }

        [Fact]
        public void CaseCauseRowsAndAnalysisParameters()
        {
            var causes = new DAL_An_anyouxinxi(Code);
            causes.Insert(new An_anyouxinxi { Anjianid = "J12A" });
            causes.Insert(new An_anyouxinxi { Anjianid = "J12B" });
            // An_anyouxinxi rows are found by Anjianid and An_fengxicanshu rows by Fl_id; unknown
            // ids give null.
            Assert.Equal("J12B", causes.Exists("J12B").Anjianid);
            Assert.Null(causes.Exists("J12C"));

            var parameters = new DAL_An_fengxicanshu(Code);
            parameters.Insert(new An_fengxicanshu { Fl_id = "J14A" });
            parameters.Insert(new An_fengxicanshu { Fl_id = "J14B" });
            Assert.Equal("J14A", parameters.Exists("J14A").Fl_id);
            Assert.Null(parameters.Exists("J14C"));
        }

        [Fact]
        public void ParagraphsOfDataItem()
        {
            var dal = new DAL_An_duanluo(Code);
            dal.Insert(new An_duanluo { Duanluoid = "J13A", Shujuid = "J13S1" });
            dal.Insert(new An_duanluo { Duanluoid = "J13B", Shujuid = "J13S2" });
            dal.Insert(new An_duanluo { Duanluoid = "J13C", Shujuid = "J13S1" });

            // GetList selects by Shujuid. The test sorts the ids itself, so the list's order is
            // not checked.
            Assert.Equal(new[] { "J13A", "J13C" }, dal.GetList("J13S1").Select(a => a.Duanluoid).OrderBy(x => x));
            Assert.Equal("J13S2", dal.Exists("J13B").Shujuid);
            Assert.Null(dal.Exists("J13D"));
        }

        [Fact]
        public void DataContentByIdFilterAndFlid()
        {
            Seed(new An_shujuneirong { Shujuid = "J15A", Anjianid = "J15C1", Sf_id = "J15F1" }, new An_shujuneirong { Shujuid = "J15B", Anjianid = "J15C2", Sf_id = "J15F2" },
                new An_shujuneirong { Shujuid = "J15C", Anjianid = "J15C1", Sf_id = "J15F3" });
            var dal = new DAL_An_shujuneirong(Code);

            Assert.Equal("J15C2", dal.GetShujuneirongById("J15B").Anjianid);
            // The caller's filter on Anjianid picks J15A and J15C, expected in that order.
            Assert.Equal(new[] { "J15A", "J15C" }, dal.GetWhereDataList(s => s.Where(x => x.Anjianid == "J15C1")).Select(x => x.Shujuid));
            Assert.Equal("J15C", dal.GetModelByFlid("J15F3").Shujuid);
            // GetModelByFlid matches Sf_id only; J15C is a Shujuid, so it finds nothing.
            Assert.Null(dal.GetModelByFlid("J15C"));
        }

        [Fact]
        public void CaseStorageListsUpdatesAndAnalysisResult()
        {
            var dal = new DAL_An_anjiancunchu(Code);
            dal.Insert(new An_anjiancunchu { Anjiancunchuid = "J26A", Anjianid = "J26C1", Cunchuleixing = "1", Wenjianid = "J26W1" });
            dal.Insert(new An_anjiancunchu { Anjiancunchuid = "J26B", Anjianid = "J26C1", Cunchuleixing = "3", Wenjianid = "J26W2" });
            dal.Insert(new An_anjiancunchu { Anjiancunchuid = "J26C", Anjianid = "J26C2", Cunchuleixing = "1", Wenjianid = "J26W3" });

            // GetList by Anjianid gives J26A then J26B, and with a Cunchuleixing also given, only
            // the type 3 row.
            Assert.Equal(new[] { "J26A", "J26B" }, dal.GetList("J26C1").Select(a => a.Anjiancunchuid));
            Assert.Equal("J26B", Assert.Single(dal.GetList("J26C1", "3")).Anjiancunchuid);
            // Exists takes an Anjianid and a Cunchuleixing; J26C1 has no type 2 row.
            Assert.Equal("J26A", dal.Exists("J26C1", "1").Anjiancunchuid);
            Assert.Null(dal.Exists("J26C1", "2"));

            // Only Wenjianid is set, and the next line requires Anjianid to be kept.
            Assert.Equal(1, dal.Update(new An_anjiancunchu { Anjiancunchuid = "J26B", Wenjianid = "J26W4" }));
            Assert.Equal(("J26C1", "J26W4"), (dal.Exists("J26C1", "3").Anjianid, dal.Exists("J26C1", "3").Wenjianid));
            // This overload takes an Anjiancunchuid and a new Wenjianid and returns the affected
            // count, 0 for an unknown id.
            Assert.Equal(1, dal.Update("J26A", "J26W5"));
            // Reads Wenjianid back for each (Anjianid, Cunchuleixing) pair: J26A and J26B are
            // changed, and J26C is left as inserted.
            Assert.Equal(new[] { "J26W5", "J26W4", "J26W3" }, new[] { "J26C1", "J26C1", "J26C2" }.Zip(new[] { "1", "3", "1" }, (c, t) => dal.Exists(c, t).Wenjianid));
            Assert.Equal(0, dal.Update("J26none", "J26W6"));

            // Data items J26S1 of case J26C1 and J26S2 of J26C2, each with its own
            // Shujuyuanbianhao.
            Seed(new An_shujuneirong { Shujuid = "J26S1", Anjianid = "J26C1", Shujuyuanbianhao = "J26Y1" }, new An_shujuneirong { Shujuid = "J26S2", Anjianid = "J26C2", Shujuyuanbianhao = "J26Y2" });
            var storage = new DAL_AN_Jiegoushujucunchu(Code);
            storage.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J26J1", Shujuid = "J26S1", Cunchuleixing = "1", Wenjianid = "J26F1" });
            storage.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J26J2", Shujuid = "J26S1", Cunchuleixing = "2", Wenjianid = "J26F2" });
            storage.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J26J3", Shujuid = "J26S1", Cunchuleixing = "3", Wenjianid = "J26F3" });
            storage.Insert(new An_jiegoushujucunchu { Jiegoushujucunchuid = "J26J4", Shujuid = "J26S2", Cunchuleixing = "1", Wenjianid = "J26F4" });

            // Only J26J1 and J26J2 come back. J26J3 is left out though its item belongs to J26C1,
            // and it differs from the kept rows in having Cunchuleixing 3. J26J4 is left out
            // because J26S2 belongs to J26C2.
            DataTable result = dal.GetAnalysisResult("J26C1");
            // Each row is flattened to wenjianid:cunchuleixing:shujuyuanbianhao and sorted, so row
            // order is not checked; both kept rows take J26Y1 from J26S1.
            Assert.Equal(new[] { "J26F1:1:J26Y1", "J26F2:2:J26Y1" },
                result.Rows.Cast<DataRow>().Select(r => $"{r["wenjianid"]}:{r["cunchuleixing"]}:{r["shujuyuanbianhao"]}").OrderBy(x => x));
        }
    }
}
