using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Meta;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A Contact is a Person that is associated with a Customer.
/// </summary>
public abstract class Contact : IEntityID, IEntityName, ICustomerID, ICreated, IUpdated, IDeleted
{
    /// <summary>
    /// The ID of the Contact.
    /// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[JsonEncrypt]
	public Guid? ID { get; set; }

	/// <summary>
	/// The Company the Contact works for.
	/// </summary>
	public string Company { get; set; }

	/// <summary>
	/// The ID of the Customer that the Contact is associated with.
	/// </summary>
	[JsonEncrypt]
	public Guid? CustomerID { get; set; }

	/// <summary>
	/// The Customer that the Contact is associated with.
	/// </summary>
	public Customer Customer { get; set; }

	/// <summary>
	/// The name of the Person.
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// The job title of the Person.
	/// </summary>
	public string JobTitle { get; set; }

	/// <summary>
	/// The email address of the Person.
	/// </summary>
	public string EmailAddress { get; set; }

	/// <summary>
	/// The phone number of the Person.
	/// </summary>
	public string Phone { get; set; }

	/// <summary>
	/// The preferred way to contact the Person.
	/// </summary>
	public ContactMethod PreferredContact { get; set; }

	/// <summary>
	/// A brief summary of the Person.
	/// </summary>
	public string Summary { get; set; }

	/// <summary>
	/// The ID of the Status of the Contact.
	/// </summary>
	[JsonEncrypt]
	public short? StatusID { get; set; }

	/// <summary>
	/// The Status of the Contact.
	/// </summary>
	public ContactStatus Status { get; set; }

	/// <summary>
	/// The Help that is associated with the Contact.
	/// </summary>
	[JsonEncrypt]
	public short? HelpID { get; set; }

	/// <summary>
	/// The ID of the user who created the record.
	/// </summary>
	[JsonEncrypt]
	public Guid? CreatedByID { get; set; }

	/// <summary>
	/// The date the record was created.
	/// </summary>
	public DateTime? CreatedDate { get; set; }

	/// <summary>
	/// The ID of the user who updated the record.
	/// </summary>
	[JsonEncrypt]
	public Guid? UpdatedByID { get; set; }

	/// <summary>
	/// The date the record was updated.
	/// </summary>
	public DateTime? UpdatedDate { get; set; }

	/// <summary>
	/// The ID of the user who deleted the record.
	/// </summary>
	[JsonEncrypt]
	public Guid? DeletedByID { get; set; }

	/// <summary>
	/// The date the record was deleted.
	/// </summary>
	public DateTime? DeletedDate { get; set; }
}
