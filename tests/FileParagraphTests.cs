/*
 * Exercises the large-batch DAL classes for linked files, file lists, file paragraphs and
 * data-structure details against the shared SQLite file. Rows go in either through Seed or through
 * each DAL's own insert methods, and are then read back through filters, ordering, paging and
 * updates. Each test uses its own id prefix (J18, J20, J21, J23), and queries that span a whole
 * table are filtered by that prefix, because other tests in the collection write to the same
 * tables.
 */
using soldera.largebatchmanage.Dal.LargeBatch;
using soldera.largebatchmanage.Model.BatchDB;
using System.Linq;
using Xunit;
using static soldera.largebatchmanage.Tests.DbFixture;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class FileParagraphTests
    {
        [Fact]
        public void LinkedFilesOfTaskAndFileListOfFlid()
        {
            // Task J18T1 has two rows, and both are counted. A task with no rows gives an empty
            // list, not null.
            Seed(new Guanlianjuanzong { Renwuid = "J18T1" }, new Guanlianjuanzong { Renwuid = "J18T2" }, new Guanlianjuanzong { Renwuid = "J18T1" });
            Assert.Equal(2, new DAL_Guanlianjuanzong(Code).GetList("J18T1").Count);
            Assert.Empty(new DAL_Guanlianjuanzong(Code).GetList("J18T3"));

            Seed(new Juanzongliebiao { Fl_id = "J21F1" }, new Juanzongliebiao { Fl_id = "J21F2" });
            Assert.Equal("J21F2", new DAL_Juanzongliebiao(Code).GetJuanzongliebiao("J21F2").Fl_id);
            Assert.Null(new DAL_Juanzongliebiao(Code).GetJuanzongliebiao("J21F3"));
        }

        [Fact]
        public void FileParagraphsListedVerifiedAndUnverified()
        {
            var dal = new DAL_JuanZongDuanLuo(Code);
            // Panduanjieguo is 1 on J20A, unset on J20B and 0 on J20C to J20E. The unverified
            // lists below treat unset and 0 alike.
            dal.InsertModel(new Juanzongduanluo { Juanzongduanluoid = "J20A", Fl_id = "J20F1", Juanzongbianhao = "QS", Panduanjieguo = 1, Duanluobianhao = "01", Anhao = "J20-3", Duanluoneirong = "甲" });
            dal.InsertModel(new Juanzongduanluo { Juanzongduanluoid = "J20B", Fl_id = "J20F1", Juanzongbianhao = "QS", Duanluobianhao = "02", Anhao = "J20-1", Duanluoneirong = "乙" });
            dal.InsertModel(new Juanzongduanluo { Juanzongduanluoid = "J20C", Fl_id = "J20F1", Juanzongbianhao = "QS", Panduanjieguo = 0, Duanluobianhao = "03", Anhao = "J20-2" });
            dal.InsertModel(new Juanzongduanluo { Juanzongduanluoid = "J20D", Fl_id = "J20F1", Juanzongbianhao = "ZJ", Panduanjieguo = 0, Anhao = "J20-4" });
            dal.InsertModel(new Juanzongduanluo { Juanzongduanluoid = "J20E", Fl_id = "J20F2", Juanzongbianhao = "QS", Panduanjieguo = 0, Anhao = "J20-5" });

            // The expected order B, C, A, D, E follows Anhao ("J20-1" to "J20-5"). It does not
            // follow insertion order or the id.
            Assert.Equal(new[] { "J20B", "J20C", "J20A", "J20D", "J20E" }, dal.GetList().Where(x => x.Juanzongduanluoid.StartsWith("J20")).Select(x => x.Juanzongduanluoid));
            Assert.Equal("J20B", dal.Exists("J20F1", "02").Juanzongduanluoid);
            Assert.Null(dal.Exists("J20F2", "02"));
            // The three-argument overload with 0 leaves only J20A, the single paragraph whose
            // Panduanjieguo is 1.
            Assert.Equal(new[] { "J20A", "J20B", "J20C" }, dal.GetJuanzongduanluoIds("J20F1", "QS"));
            Assert.Equal(new[] { "J20A" }, dal.GetJuanzongduanluoIds("J20F1", "QS", 0));

            // Lowercase "qs" is expected to match the "QS" rows. J20A (verified) and J20D ("ZJ")
            // drop out, and J20C's missing content renders as an empty segment.
            var unverified = dal.UnVerifiedList("J20F1", "qs");
            Assert.Equal(new[] { "J20B:02:乙:J20F1", "J20C:03::J20F1" }, unverified.Select(x => $"{x.ParagraphId}:{x.ParagraphCode}:{x.ParagraphContent}:{x.Flid}"));
            // A null bianhao removes that filter, so J20D from "ZJ" joins the list.
            Assert.Equal(new[] { "J20B", "J20C", "J20D" }, dal.UnVerifiedList("J20F1", null).Select(x => x.ParagraphId));

            // Only the id and Panduanjieguo are set here, yet the next line expects the content
            // "乙" to survive. Unset properties must not overwrite stored values.
            Assert.Equal(1, dal.UpdateModel(new Juanzongduanluo { Juanzongduanluoid = "J20B", Panduanjieguo = 1 }));
            Assert.Equal(("乙", 1), (dal.Exists("J20B").Duanluoneirong, dal.Exists("J20B").Panduanjieguo.Value));
            Assert.Equal(new[] { "J20E" }, dal.GetWhereDataList(s => s.Where(x => x.Fl_id == "J20F2")).Select(x => x.Juanzongduanluoid));
        }

        [Fact]
        public void DataStructureDetailsPagedAndBatchUpdated()
        {
            var dal = new DAL_Shujujiegouxiangqing(Code);
            // There are 45 rows, J23-00 to J23-44. Even i gets AY1 and odd i gets AY2. Anhao
            // counts down as a string from "99" to "55".
            var rows = Enumerable.Range(0, 45).Select(i => new Shujujiegouxiangqing
            {
                Xiangqingid = $"J23-{i:00}", Leixingid = 1, Juanzongbianhao = "QS", Anjianleixing = "J23MS", Anyouid = i % 2 == 0 ? "AY1" : "AY2",
                Anhao = $"{99 - i}", Fl_id = "J23F", Lujing = $"/p{i}", Jiedianid = $"n{i}"
            }).ToList();
            Assert.Equal(45, dal.BatchInsertModel(rows));
            // Leixingid 2 keeps J23-X out of every type-1 query below, so the totals stay at 45.
            Assert.Equal(1, dal.InsertModel(new Shujujiegouxiangqing { Xiangqingid = "J23-X", Leixingid = 2, Juanzongbianhao = "QS", Anjianleixing = "J23MS", Fl_id = "J23F", Lujing = "/x" }));

            // GetCaseList is expected in reverse insertion order, which is ascending Anhao ("55"
            // first).
            Assert.Equal(rows.Select(x => x.Xiangqingid).Reverse(), dal.GetCaseList(1, "QS", "J23MS").Select(x => x.Xiangqingid));
            // Even i from 0 to 44 gives 23 AY1 rows.
            Assert.Equal(23, dal.GetCaseList(1, "QS", "J23MS", "AY1").Count);
            // Page 2 of size 20 is rows 20 to 39 in insertion order, unlike GetCaseList. The out
            // total counts every match, not the page size.
            Assert.Equal(rows.Skip(20).Take(20).Select(x => x.Xiangqingid), dal.GetCaseListPage(1, "QS", "J23MS", 2, 20, out long total).Select(x => x.Xiangqingid));
            Assert.Equal(45, total);
            // There are 22 odd-i AY2 rows. Page 3 of size 10 skips 20 rows and holds the last two,
            // J23-41 and J23-43.
            Assert.Equal(new[] { "J23-41", "J23-43" }, dal.GetCaseListPage(1, "QS", "J23MS", 3, 10, out total, "AY2").Select(x => x.Xiangqingid));
            Assert.Equal(22, total);

            Assert.Equal("J23-X", dal.Exists("J23F", "/x").Xiangqingid);
            // Node, file and path must all match: "/p8" belongs to node n8, so the next line gets
            // null.
            Assert.Equal("J23-07", dal.Exists("n7", "J23F", "/p7").Xiangqingid);
            Assert.Null(dal.Exists("n7", "J23F", "/p8"));
            Assert.Equal(1, dal.UpdateModel(new Shujujiegouxiangqing { Xiangqingid = "J23-07", Anhao = "A7" }));
            Assert.Equal(("A7", "/p7"), (dal.Exists("J23-07").Anhao, dal.Exists("J23-07").Lujing));

            // Lujing is nulled on every row. Unlike UpdateModel above, which kept "/p7",
            // BatchUpdateModel is expected to write those nulls back.
            rows.ForEach(x => { x.Lujing = null; x.Anhao = "B" + x.Xiangqingid; });
            Assert.Equal(45, dal.BatchUpdateModel(rows));
            var stored = dal.GetWhereDataList(s => s.Where(x => x.Leixingid == 1 && x.Fl_id == "J23F"));
            Assert.Equal(45, stored.Count(x => x.Lujing == null && x.Anhao == "B" + x.Xiangqingid));
            // J23-X was not in the batch, so its path is untouched.
            Assert.Equal("/x", dal.Exists("J23-X").Lujing);
        }
    }
}
