using System;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Issues
{
    /// <summary>
    /// A pull request as listed, with the owner and profiler of its trace file.
    /// </summary>
    public class PullRequestResponse : PullRequest
    {
        [JsonEncrypt]
        public Guid? TraceOwnerID { get; set; }

        [JsonEncrypt]
        public Guid? ProfilerID { get; set; }
    }
}
