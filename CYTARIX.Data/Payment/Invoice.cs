using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Payment
{
    /// <summary>
    /// Local record of an invoice and the address it is billed to.
    /// </summary>
    public class Invoice : IEntityID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), JsonEncrypt]
        public Guid? ID { get; set; }

        [JsonEncrypt]
        public Guid? BillingAddressID { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
