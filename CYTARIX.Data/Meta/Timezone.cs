using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// A time zone a user can pick, with its offset and abbreviation.
    /// </summary>
    public class Timezone : IEntityID, IEntityName
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public string Offset { get; set; }

        public string Location { get; set; }
    }
}
