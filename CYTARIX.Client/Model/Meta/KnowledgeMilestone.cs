/*
 * Client KnowledgeMilestone: the data-layer KnowledgeMilestone plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class KnowledgeMilestone : CYTARIX.Data.Meta.KnowledgeMilestone
    {
        public string ID { get; set; }
    }
}
