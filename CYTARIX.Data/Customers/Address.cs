using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Meta;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A postal address, such as a customer's billing address.
/// </summary>
public class Address : IEntityID, ICreated, IUpdated, IDeleted
{
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[JsonEncrypt]
	public Guid? ID { get; set; }

	public string Line1 { get; set; }

	public string Line2 { get; set; }

	public string City { get; set; }

	/// <summary>
	/// The code of the <see cref="Meta.State"/>.
	/// </summary>
	public string StateCode { get; set; }

	public State State { get; set; }

	public string PostalCode { get; set; }

	/// <summary>
	/// Country code of up to three letters.
	/// </summary>
	public string Country { get; set; }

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
