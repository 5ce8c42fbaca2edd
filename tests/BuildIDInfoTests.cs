/*
 * Runs BuildIDInfo.GetID 20000 times on each of two threads at once and requires each thread's
 * ids, parsed as long, to rise strictly and all 40000 to differ.
 */
using soldera.largebatchmanage.Dal;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace soldera.largebatchmanage.Tests
{
    [Collection("db")]
    public class BuildIDInfoTests
    {
        [Fact]
        public async Task IdsAreUniqueAndRisingAcrossThreads()
        {
            List<long> Take() => Enumerable.Range(0, 20000).Select(i => long.Parse(BuildIDInfo.GetID())).ToList();
            List<long>[] results = await Task.WhenAll(Task.Run(Take), Task.Run(Take));

            foreach (var ids in results)
            {
                Assert.True(ids.Zip(ids.Skip(1), (a, b) => a < b).All(rising => rising));
            }
            // Distinct over both lists catches an id handed to both threads.
            Assert.Equal(40000, results[0].Concat(results[1]).Distinct().Count());
        }
    }
}
