/*
 * Holds a payment subscription linked to an optional customer, with its status, billing period,
 * trial and cancellation dates. It also carries creation and deletion audit fields through the
 * implemented interfaces.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Payment
{
    public class Subscription : IEntityID, IEntityID<Guid?>, ICreated, ICreatedBy, ICreatedDate, IDeleted, IDeletedBy, IDeletedDate, IStripeId
    {
        /// <summary>
        /// The database generates this key on insert, so the nullable Guid can stay unset on a new
        /// instance.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), JsonEncrypt]
        public Guid? ID { get; set; }

        /// <summary>
        /// Foreign key behind the Customer navigation property; being nullable, it lets a
        /// subscription exist without a linked customer.
        /// </summary>
        public Guid? CustomerID { get; set; }
        public Customer Customer { get; set; }
        public string StripeId { get; set; }
        public string Status { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime CurrentPeriodStart { get; set; }
        public DateTime CurrentPeriodEnd { get; set; }

        public bool CancelAtPeriodEnd { get; set; }
        /// <summary>
        /// Null when no cancellation time is recorded.
        /// </summary>
        public DateTime? CanceledAt { get; set; }
        public DateTime Created { get; set; }
        public DateTime TrialStart { get; set; }
        public DateTime TrialEnd { get; set; }
        public decimal? ApplicationFeePercent { get; set; }
        public DateTime BillingCycleAnchor { get; set; }
        public string CollectionMethod { get; set; }
        public DateTime DefaultPaymentMethod { get; set; }
        public DateTime DefaultSource { get; set; }
        public DateTime DefaultTaxRates { get; set; }
        public string Description { get; set; }


        public DateTime? EndedAt { get; set; }

        public string ItemPriceId { get; set; }
        public string LatestInvoiceStripeId { get; set; }

        public DateTime Quantity { get; set; }
        public string ScheduleId { get; set; }

        public bool AutomaticTax { get; set; }
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// The creator's ID, marked with JsonEncrypt like the entity ID.
        /// </summary>
        [JsonEncrypt]
        public Nullable<Guid> CreatedByID { get; set; }

        /// <summary>
        /// DeletedByID and DeletedDate are both nullable, so a record with no recorded deletion
        /// leaves both unset.
        /// </summary>
        [JsonEncrypt]
        public Nullable<Guid> DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
