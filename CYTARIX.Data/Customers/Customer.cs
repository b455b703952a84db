using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A paying organisation, its account owner, billing details and payment-provider links.
/// </summary>
public class Customer : IEntityID, IEntityName, ICreated, IUpdated, IDeleted, IStripeId
{
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[JsonEncrypt]
	public Guid? ID { get; set; }

	public string Name { get; set; }

	/// <summary>
	/// The user who owns the account.
	/// </summary>
	[JsonEncrypt]
	public Guid? AccountOwnerUserID { get; set; }

	public AnonymousIdentity AccountOwner { get; set; }

	[JsonEncrypt]
	public Guid? AddressID { get; set; }

	public Address Address { get; set; }

	public string EmailAddress { get; set; }

	public string PhoneNumber { get; set; }

	public string TextNumber { get; set; }

	public string IpAddress { get; set; }

	public string Currency { get; set; }

	public string CouponCode { get; set; }

	/// <summary>
	/// Day of the month on which billing is anchored.
	/// </summary>
	public short? BillingAnchorDay { get; set; }

	public bool? OrderEmailSent { get; set; }

	public string StripeId { get; set; }

	public string StripeCheckoutSessionId { get; set; }

	public string StripeInitialPaymentIntentId { get; set; }

	public string StripeSubscriptionId { get; set; }

	[JsonEncrypt]
	public Guid? CreatedByID { get; set; }

	public DateTime? CreatedDate { get; set; }

	[JsonEncrypt]
	public Guid? UpdatedByID { get; set; }

	public DateTime? UpdatedDate { get; set; }

	[JsonEncrypt]
	public Guid? DeletedByID { get; set; }

	public DateTime? DeletedDate { get; set; }
}
