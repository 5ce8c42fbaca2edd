/*
 * Seeds rule units, extract infos and extract features into the shared database through
 * DbFixture.Seed, then checks the rule-unit and case-record lookups against those rows. Ids carry
 * a per-test prefix so that each lookup can only match rows this test wrote.
 */
using soldera.largebatchmanage.Dal.SolderaCommonManage;
using soldera.largebatchmanage.Dal.SolderaElementCenterCommon;
using soldera.largebatchmanage.Model.ElementCenterCommon;
using soldera.largebatchmanage.Model.SolderaCommonManage;
using Xunit;
using static soldera.largebatchmanage.Tests.DbFixture;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class CommonManageTests
    {
        [Fact]
        public void RuleIdsAndCodes()
        {
            Seed(new RuleInfoUnit { RIU_ID = "J24U1", RIU_Code = "J24RC1" }, new RuleInfoUnit { RIU_ID = "J24U2", RIU_Code = "J24RC2" });
            Seed(new ExtractInfo { EXIID = "J24E1", EXIXmlPath = "/j24", EXIModuleCode = "M1" }, new ExtractInfo { EXIID = "J24E2", EXIXmlPath = "/j24", EXIModuleCode = "M2" });
            // Both features have the same name "F" and both extracts have the same path, so the
            // three-argument lookup must join path, module code and feature name to tell unit
            // J24U1 from J24U2.
            Seed(new ExtractFeature { RIUID = "J24U1", EXIID = "J24E1", EFFeatureName = "F" }, new ExtractFeature { RIUID = "J24U2", EXIID = "J24E2", EFFeatureName = "F" });
            var dal = new DAL_RuleInfoUnit(Code);

            Assert.Equal("J24U2", dal.GetRiuID("/j24", "M2", "F"));
            // An unmatched triple gives an empty string, while the lookup by code two lines below
            // gives null, so the two overloads report a miss differently.
            Assert.Equal(string.Empty, dal.GetRiuID("/j24", "M1", "G"));
            Assert.Equal("J24U1", dal.GetRiuID("J24RC1"));
            Assert.Null(dal.GetRiuID("J24none"));
            Assert.Equal("J24RC2", dal.GetRiuCode("J24U2"));
        }

        [Fact]
        public void RecordOfCase()
        {
            Seed(new Hsjc_Shouaxx { Anjid = "J25A1" }, new Hsjc_Shouaxx { Anjid = "J25A2" });

            Assert.Equal("J25A2", new DAL_Shouaxx(Code).GetShouaxx("J25A2").Anjid);
            // An unknown case id gives null rather than throwing.
            Assert.Null(new DAL_Shouaxx(Code).GetShouaxx("J25A3"));
        }
    }
}
