/*
 * Entity for a named deployment environment owned by a customer through CustomerID and its
 * navigation. It carries creation and soft-deletion stamps; a row with a DeletedDate counts as
 * deleted.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;

namespace CYTARIX.Data.Environments
{
    /// <summary>
    /// A customer's deployment environment, such as production.
    /// </summary>
    public class Environment : IEntityID, IEntityName, ICustomerID, ICreated, IDeleted
    {
        /// <summary>
        /// The key is set by the database on insert and is encrypted in JSON, so clients never see
        /// the raw Guid.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        public string Name { get; set; }

        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public Customer Customer { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
