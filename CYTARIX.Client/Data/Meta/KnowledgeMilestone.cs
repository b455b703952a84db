/*
 * Client KnowledgeMilestone that adds only a string ID property.
 */
using System;

namespace CYTARIX.Client.Data.Meta
{
    public class KnowledgeMilestone
        : global::CYTARIX.Data.Meta.KnowledgeMilestone
    {
        public String ID { get; set; }
    }
}
