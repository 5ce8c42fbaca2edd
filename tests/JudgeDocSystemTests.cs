/*
 * Seeds the judge-document system tables and checks the DAL lookups over logic paragraphs,
 * expressions, case causes, case types, document relations, courts and districts. Ids carry a
 * per-test prefix from J3 to J8, and queries over a whole table are filtered by that prefix before
 * asserting. Several tests pair a hit with a miss to pin down whether a miss yields null, an empty
 * list or an empty string.
 */
using soldera.largebatchmanage.Dal.JudgeDocSystem;
using soldera.largebatchmanage.Model.Dto.TreeDto;
using soldera.largebatchmanage.Model.JudgeDocSystemDB;
using System.Linq;
using Xunit;
using static soldera.largebatchmanage.Tests.DbFixture;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class JudgeDocSystemTests
    {
        [Fact]
        public void LogicParagraphTreeNestsChildrenAndOrdersTopLevel()
        {
            Seed(new SYS_CaseType_DocType { CD_ID = "J3D1", CD_Code = "J3QSZ" }, new SYS_CaseType_DocType { CD_ID = "J3D2", CD_Code = "J3PJS" });
            // J3L1 and J3L2 have no parent and so are top-level. J3L3 sits under J3L1 and J3L4
            // under J3L3. J3L5 belongs to the other document type and must not appear.
            Seed(new LogicParagTreeDto { CDLID = "J3L1", CDID = "J3D1", CDLShowIndex = 2, CDLName = "事实", CDLCode = "SS" },
                new LogicParagTreeDto { CDLID = "J3L3", CDLParentID = "J3L1", CDID = "J3D1", CDLShowIndex = 1, CDLName = "经过", CDLCode = "JG" },
                new LogicParagTreeDto { CDLID = "J3L4", CDLParentID = "J3L3", CDID = "J3D1", CDLShowIndex = 1, CDLName = "时间", CDLCode = "SJ" },
                new LogicParagTreeDto { CDLID = "J3L2", CDID = "J3D1", CDLShowIndex = 1, CDLName = "当事人", CDLCode = "DSR" },
                new LogicParagTreeDto { CDLID = "J3L5", CDID = "J3D2", CDLShowIndex = 0, CDLName = "判决", CDLCode = "PJ" });
            var dal = new DALCaseTypeDocTypeLogicParag(Code);

            var tree = dal.GetLogicParagTree("J3D1");
            // Top-level nodes are sorted by CDLShowIndex, so J3L2 (1) comes before J3L1 (2), and
            // children nest at any depth.
            Assert.Equal(new[] { "J3L2", "J3L1" }, tree.Select(x => x.CDLID));
            Assert.Empty(tree[0].Childs);
            Assert.Equal("J3L3", Assert.Single(tree[1].Childs).CDLID);
            Assert.Equal("J3L4", Assert.Single(tree[1].Childs[0].Childs).CDLID);

            // The flat list by document-type code is expected in seeding order, not by show index,
            // and it excludes J3L5 of J3PJS.
            var paragraphs = dal.GetLogicParagByDocTypecode("J3QSZ");
            Assert.Equal(new[] { "事实:SS", "经过:JG", "时间:SJ", "当事人:DSR" }, paragraphs.Select(x => x.CDLName + ":" + x.CDLCode));
        }

        [Fact]
        public void ExpressionsOfCaseCauseAndSource()
        {
            Seed(new SYS_Express_Source { CC_ID = "J4C1", Source_ID = "S1" }, new SYS_Express_Source { CC_ID = "J4C1", Source_ID = "S2" },
                new SYS_Express_Source { CC_ID = "J4C2", Source_ID = "S1" });

            // Only the row matching both cause and source comes back. J4C2 exists with S1 but not
            // S2, which gives an empty list.
            var found = Assert.Single(new DAL_Express_Source(Code).GetExpress_Source("J4C1", "S1"));
            Assert.Equal(("J4C1", "S1"), (found.CC_ID, found.Source_ID));
            Assert.Empty(new DAL_Express_Source(Code).GetExpress_Source("J4C2", "S2"));
        }

        [Fact]
        public void CaseCausesUnderCaseTypeAndByWholeParentEntry()
        {
            Seed(new SYS_CaseType { CaseTypeID = "J5T1", CT_Code = "J5MS" }, new SYS_CaseType { CaseTypeID = "J5T2", CT_Code = "J5XS" });
            Seed(new SYS_Casetype_CaseCauseRel { CaseTypeID = "J5T1", CC_ID = "J5R1" }, new SYS_Casetype_CaseCauseRel { CaseTypeID = "J5T2", CC_ID = "J5R2" });
            // AllParentId holds the ancestor chain as comma-terminated ids. J5R1, linked to case
            // type J5MS, is the root for J5C1 to J5C3.
            Seed(new SYS_CaseCause { CC_ID = "J5R1", CC_NodeType = 1, AllParentId = "" },
                new SYS_CaseCause { CC_ID = "J5C1", CC_NodeType = 2, AllParentId = "J5R1," },
                new SYS_CaseCause { CC_ID = "J5C2", CC_NodeType = 2, AllParentId = "J5R1,J5C1," },
                new SYS_CaseCause { CC_ID = "J5C3", CC_NodeType = 1, AllParentId = "J5R1," },
                new SYS_CaseCause { CC_ID = "J5C4", CC_NodeType = 2, AllParentId = "J5R2," },
                new SYS_CaseCause { CC_ID = "J5C5", CC_NodeType = 2, AllParentId = "XJ5R1," },
                new SYS_CaseCause { CC_ID = "J5C7", CC_NodeType = 2, AllParentId = "J5R2,112,", XmlPath = "/j5" },
                new SYS_CaseCause { CC_ID = "J5C6", CC_NodeType = 2, AllParentId = "J5R2,12,", XmlPath = "/j5" });
            var dal = new DAL_SYS_CaseCause(Code);

            // Only node-type-2 descendants of J5R1 are kept. J5C3 drops for node type 1, J5C4 for
            // belonging to J5R2, and J5C5 because its entry "XJ5R1" only contains J5R1.
            Assert.Equal(new[] { "J5C1", "J5C2" }, dal.GetCaseCauseList("J5MS").Select(x => x.CC_ID));
            // An empty code and an unknown code both give null, not an empty list.
            Assert.Null(dal.GetCaseCauseList(""));
            Assert.Null(dal.GetCaseCauseList("J5none"));
            // J5C7's chain has "112" and J5C6's has "12", so the parent id must match a whole
            // comma-separated entry. The path must match too.
            Assert.Equal("J5C6", dal.GetCaseCause("12", "/j5").CC_ID);
            Assert.Null(dal.GetCaseCause("12", "/other"));
        }

        [Fact]
        public void CaseTypesAndParentCode()
        {
            Seed(new SYS_CaseType { CaseTypeID = "J6T1", CT_Code = "J6MS" }, new SYS_CaseType { CaseTypeID = "J6T2", CT_Code = "J6MSYS", CT_ParentID = "J6T1" });
            var dal = new DAL_SYS_CaseType(Code);

            Assert.Equal(new[] { "J6MS", "J6MSYS" }, dal.GetCaseTypeList().Select(x => x.CT_Code).Where(x => x.StartsWith("J6")));
            // The parent is found through CT_ParentID. A top-level case type gives null.
            Assert.Equal("J6MS", dal.GetParentCaseType("J6MSYS"));
            Assert.Null(dal.GetParentCaseType("J6MS"));
        }

        [Fact]
        public void AnalysableDocumentsOfCaseType()
        {
            Seed(new SYS_CaseType_DocType { CD_ID = "J7D1", CD_Code = "J7QS", CD_DocType = 1 }, new SYS_CaseType_DocType { CD_ID = "J7D2", CD_Code = "J7ZJ", CD_DocType = 1 },
                new SYS_CaseType_DocType { CD_ID = "J7D3", CD_Code = "J7BL", CD_DocType = 2 });
            Seed(new SYS_CaseTypeDocRel { CT_Code = "J7MS", CD_Code = "J7QS", CDR_IsAnalysableDoc = 1 }, new SYS_CaseTypeDocRel { CT_Code = "J7MS", CD_Code = "J7ZJ", CDR_IsAnalysableDoc = 0 },
                new SYS_CaseTypeDocRel { CT_Code = "J7MS", CD_Code = "J7BL", CDR_IsAnalysableDoc = 1 }, new SYS_CaseTypeDocRel { CT_Code = "J7XS", CD_Code = "J7ZJ", CDR_IsAnalysableDoc = 1 });

            // Only J7QS qualifies. J7ZJ is not analysable for J7MS, J7BL has CD_DocType 2, and the
            // J7XS relation belongs to another case type.
            Assert.Equal("J7D1", Assert.Single(new DAL_SYS_CaseTypeDocRel(Code).GetDocByCaseType("J7MS")).CD_ID);
        }

        [Fact]
        public void CourtsByProvinceNameAndId()
        {
            Seed(new SYS_Court { CourtID = "J8C1", CH_Name = "一中院", CH_Province = "北京" }, new SYS_Court { CourtID = "J8C2", CH_Name = "二中院", CH_Province = "北京" },
                new SYS_Court { CourtID = "J8C3", CH_Name = "高院", CH_Province = "上海" });
            var dal = new DAL_SYS_Court(Code);

            Assert.Equal(3, dal.GetCourtList().Count(x => x.CourtID.StartsWith("J8")));
            // The province filter returns the two Beijing courts and leaves out the Shanghai one.
            Assert.Equal(new[] { "J8C1", "J8C2" }, dal.GetCourtList("北京").Select(x => x.CourtID));
            Assert.Equal("J8C3", dal.GetCourtIDByName("高院"));
            Assert.Equal("二中院", dal.GetCourtNameByID("J8C2"));
            // A miss by name or by id gives an empty string, not null.
            Assert.Equal(string.Empty, dal.GetCourtIDByName("无此法院"));
            Assert.Equal(string.Empty, dal.GetCourtNameByID("J8none"));
        }

        [Fact]
        public void ProvincesHaveLevelOneAndBlankParent()
        {
            // Only level-1 rows with a null or whitespace parent count. The "P1" parent and the
            // level-2 row drop, which leaves two.
            Seed(new SYS_District { DT_Level = 1 }, new SYS_District { DT_ParentID = "  ", DT_Level = 1 }, new SYS_District { DT_ParentID = "P1", DT_Level = 1 },
                new SYS_District { DT_Level = 2 });

            var provinces = new DAL_SYS_District(Code).GetDistrictList();
            Assert.Equal(2, provinces.Count);
            Assert.All(provinces, x => Assert.True(x.DT_Level == 1 && string.IsNullOrWhiteSpace(x.DT_ParentID)));
        }
    }
}
