using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Analysis
{
    /// <summary>
    /// Seniority of an analyst, from Junior upwards, ordered by Sequence.
    /// </summary>
    public class AnalystLevel : IInt16EntityID, ISequential
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Int16? ID { get; set; }

        public string Level { get; set; }

        public int? Sequence { get; set; }
    }
}
