/*
 * Composite ICollector that passes the same helper, parameters and archive to each wrapped
 * collector in enumeration order. An exception from one stops the remaining ones.
 */
using System.Collections.Generic;
using System.IO.Compression;
using Brarovo.Troubleshooter.Core.Helper;

namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class AggregateCollector : ICollector
    {
        private readonly IEnumerable<ICollector> collectors;

        public AggregateCollector(IEnumerable<ICollector> collectors)
        {
            this.collectors = collectors;
        }

        public void Collect(UsersHelper usersHelper, CollectorParameters parameters, ZipArchive zip)
        {
            foreach (var collector in collectors)
            {
                collector.Collect(usersHelper, parameters, zip);
            }
        }
    }
}
