using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// How reliably a problem can be reproduced.
    /// </summary>
    public class Reproducibility : IInt16EntityID, IEntityName
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public short? ID { get; set; }

        public string Name { get; set; }
    }
}
