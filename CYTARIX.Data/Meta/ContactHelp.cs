using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// A kind of help a contact request can ask for.
    /// </summary>
    public class ContactHelp : IInt16EntityID
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public short? ID { get; set; }

        public string Help { get; set; }
    }
}
