/*
 * Client AnalystLevel: the data-layer AnalystLevel plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class AnalystLevel : CYTARIX.Data.Analysis.AnalystLevel
    {
        public string ID { get; set; }
    }
}
