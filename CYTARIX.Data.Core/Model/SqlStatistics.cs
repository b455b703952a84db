/*
 * A list of per-table logical read counts, with an Add overload that builds each entry from a name
 * and a count.
 */
using System.Collections.Generic;

namespace CYTARIX.Data.Core.Model
{
    public class Statistics : List<Statistic>
    {
        public Statistics() { }

        public Statistics(IEnumerable<Statistic> collection) : base(collection) { }

        public Statistics(int capacity) : base(capacity) { }

        public void Add(string tableOrViewName, int logicalReads)
        {
            Add(new Statistic { TableOrViewName = tableOrViewName, LogicalReads = logicalReads });
        }
    }

    /// <summary>
    /// A value type, so reading an entry from the list gives a copy.
    /// </summary>
    public struct Statistic
    {
        public string TableOrViewName { get; set; }
        public int LogicalReads { get; set; }
    }
}
