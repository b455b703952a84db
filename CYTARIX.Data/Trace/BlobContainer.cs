using CYTARIX.Data.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// Represents a blob container instance
    /// </summary>
    public class BlobContainer : IEntityID, ICustomerID
    {
        public static Guid TestGuid = System.Guid.Parse("7CDF2BEE-DF4E-4784-AF63-7014C4D22CD7");

        #region IEntityID

        /// <summary>
        /// Database-generated key, encrypted when serialized.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt] public Guid? ID { get; set; }

        #endregion
        #region ICustomerID

        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public Customers.Customer Customer { get; set; }

        #endregion
        #region Overridden Fields

        /// <summary>
        /// First day of the week that this container represents. Will always be set to SUNDAY.
        /// </summary>
        public DateTime ContainerWeek { get; set; }

        /// <summary>
        /// Azure connection string for blob storage and access
        /// </summary>
        public string BlobConnectionString { get; set; }

        #endregion
        #region Dynamic Properties

        /// <summary>
        /// Azure blob container name -- concatenates week with customerid
        /// </summary>
        [NotMapped]
        public string ContainerName
        {
            // For example, "<customer guid>-" followed by ContainerWeek as yyyy-MM-dd. A null
            // CustomerID gives a name starting with "-".
            get { return CustomerID + "-" + ContainerWeek.ToString("yyyy-MM-dd"); }
        }

        #endregion


    }
}
