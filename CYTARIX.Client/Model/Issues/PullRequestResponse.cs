/*
 * Client pull request response: the data-layer type plus string IDs for itself, its trace file,
 * trace owner, profiler, creator and deleter.
 */
namespace CYTARIX.Client.Model.Issues
{
    public class PullRequestResponse : CYTARIX.Data.Issues.PullRequestResponse
    {
        public string ID { get; set; }

        public string TraceFileID { get; set; }

        public string TraceOwnerID { get; set; }

        public string ProfilerID { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
