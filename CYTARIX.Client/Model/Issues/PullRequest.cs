/*
 * Client pull request: the data-layer type plus string IDs and a navigation to the client
 * TraceFile.
 */
using TraceModel = CYTARIX.Client.Model.Trace;

namespace CYTARIX.Client.Model.Issues
{
    public class PullRequest : CYTARIX.Data.Issues.PullRequest
    {
        public string ID { get; set; }

        public string TraceFileID { get; set; }
        public TraceModel.TraceFile TraceFile { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
