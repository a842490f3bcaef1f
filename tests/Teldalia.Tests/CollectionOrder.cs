using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// Each server collection leaves state behind in this process (pooled connections, remoting
// channels, sample rows): the collections run in one fixed order.
[assembly: TestCollectionOrderer("Teldalia.Tests.CollectionOrder", "Teldalia.Tests")]

namespace Teldalia.Tests
{
    public class CollectionOrder : ITestCollectionOrderer
    {
        private static readonly string[] Order = { "Backup Viewer", "MCS8 storage failover", "Interop", "MCS", "Client", "SS", "MCS8 standby" };

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => Array.IndexOf(Order, c.DisplayName) < 0 ? Order.Length : Array.IndexOf(Order, c.DisplayName))
                .ThenBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
