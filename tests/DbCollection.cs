using Xunit;

namespace soldera.largebatchmanage.Tests
{
    /// <summary>
    /// Every test class shares the one registered database and runs in turn.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture>
    {
    }
}
