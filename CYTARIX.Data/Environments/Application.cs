/*
 * Entity for a customer's application: a name and the executable it runs as. It belongs to a
 * customer through CustomerID and its navigation, and carries creation and soft-deletion stamps.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;

namespace CYTARIX.Data.Environments
{
    /// <summary>
    /// An application of a customer, named with its executable.
    /// </summary>
    public class Application : IEntityID, IEntityName, ICustomerID, ICreated, IDeleted
    {
        /// <summary>
        /// The identity option leaves the key for the database to set on insert, so new rows are
        /// added with ID null.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The executable the application runs as.
        /// </summary>
        public string Executable { get; set; }

        /// <summary>
        /// Like the other Guid keys here, it is marked for encryption, so clients see it as an
        /// encrypted string.
        /// </summary>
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
