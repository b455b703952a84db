using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// A range of developer numbers to choose from, with its exclusive upper bound.
    /// </summary>
    public class DeveloperCount : IInt16EntityID
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public short? ID { get; set; }

        /// <summary>
        /// The range as shown to the user.
        /// </summary>
        public string DeveloperCounts { get; set; }

        /// <summary>
        /// Exclusive upper bound of the range; null for the open-ended last range.
        /// </summary>
        public int? DevelopersLessThan { get; set; }
    }
}
