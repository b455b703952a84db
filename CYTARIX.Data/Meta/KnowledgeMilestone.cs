using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// A level of product knowledge, reached between Minimum and Maximum completions.
    /// </summary>
    public class KnowledgeMilestone : IInt16EntityID, ISequential
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public short? ID { get; set; }

        public string Knowledge { get; set; }

        public int? Minimum { get; set; }

        public int? Maximum { get; set; }

        public string Message { get; set; }

        public int? Sequence { get; set; }
    }
}
