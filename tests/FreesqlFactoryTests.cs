/*
 * Registers FreeSql instances under codes and checks that lookup ignores the code's case and that
 * an unknown code gives null. It also checks that registering an existing code again in any case
 * throws ArgumentException, and that the type-name string, matched regardless of case, chooses the
 * provider, with "DmServer" mapping to Dameng.
 */
using soldera.largebatchmanage.Dal;
using System;
using Xunit;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class FreesqlFactoryTests
    {
        [Fact]
        public void RegistersByCodeIgnoringCase()
        {
            FreesqlFactory.CreatFreeSql("Data Source=:memory:", "Factory_MixedCase", "SQLite");

            IFreeSql freeSql = FreesqlFactory.GetFreeSql("FACTORY_mixedcase");
            Assert.NotNull(freeSql);
            Assert.Equal(FreeSql.DataType.Sqlite, freeSql.Ado.DataType);
            Assert.Null(FreesqlFactory.GetFreeSql("factory_unknown"));
            Assert.Throws<ArgumentException>(() => FreesqlFactory.CreatFreeSql("Data Source=:memory:", "factory_MIXEDCASE", "sqlite"));

            FreesqlFactory.CreatFreeSql("Server=dm", "Factory_Dm", "DmServer");
            Assert.Equal(FreeSql.DataType.Dameng, FreesqlFactory.GetFreeSql("factory_dm").Ado.DataType);
        }
    }
}
