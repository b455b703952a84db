/*
 * String-keyed integer counts. TotalReads re-sums all the values on every read and is 0 when the
 * dictionary is empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYTARIX.Client.Model
{
    public class Statistics : Dictionary<string, int>
    {
        public Statistics() : base() { }

        public int TotalReads => this.Sum(kvp => kvp.Value);
    }
}
