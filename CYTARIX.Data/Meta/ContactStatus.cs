using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Meta
{
    /// <summary>
    /// Where a contact request stands, from Initiated to Closed.
    /// </summary>
    public class ContactStatus : IInt16EntityID
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public short? ID { get; set; }

        public string Status { get; set; }
    }
}
