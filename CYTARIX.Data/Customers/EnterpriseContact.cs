using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Customers;

/// <summary>
/// An enterprise contact request submitted on behalf of a <see cref="Customer"/>
/// </summary>
public class EnterpriseContact : IEntityID,
                                 IEntityID<Guid?>,

                                 IEntityName,

                                 ICustomerID,

                                 Users.IAdminContactCreate,
                                 Users.IContactCreate,
                                 Users.IContactStatusUpdate
{
    /// <inheritdoc/>
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [JsonEncrypt]
    public Guid? ID { get; set; } = null;

    /// <summary>
    /// The name of the company that the submitting contact is contacting on behalf of
    /// </summary>
    public string Company { get; set; } = null;

    /// <summary>
    /// The <see cref="Customer"/> that this contact belongs to
    /// </summary>
    [JsonEncrypt]
    public Guid? CustomerID { get; set; }

    /// <summary>
    /// Navigation paired with CustomerID by the Name plus ID convention. Only the key carries
    /// JsonEncrypt, so serialising this object directly would not pass through that attribute.
    /// </summary>
    public Customer Customer { get; set; }

    /// <summary>
    /// The name of the submitting contact
    /// </summary>
    public string Name { get; set; } = null;

    /// <summary>
    /// The job title of the submitting contact
    /// </summary>
    public string JobTitle { get; set; } = null;

    /// <summary>
    /// The User's E-Mail Address
    /// </summary>
    public string EmailAddress { get; set; } = null;

    /// <summary>
    /// The User's Phone Number
    /// </summary>
    public string Phone { get; set; }

    /// <summary>
    /// The preferred method of contact for this contact
    /// </summary>
    public ContactMethod PreferredContact { get; set; }

	/// <summary>
    /// A summary of the request
    /// </summary>
    public string Summary { get; set; }

    /// <summary>
    /// The status of this contact request
    /// </summary>
    [JsonEncrypt]
    public short? StatusID { get; set; }

    /// <summary>
    /// Navigation for StatusID. The key is nullable, so this may be null when no status is set.
    /// </summary>
    public Meta.ContactStatus Status { get; set; }

    /// <summary>
    /// The <see cref="EnterpriseHelp"/> chosen by the <see cref="Customer"/>
    /// </summary>
    [JsonEncrypt]
    public short? HelpID { get; set; }

    /// <summary>
    /// Navigation for HelpID. It is null when no help option was chosen.
    /// </summary>
    public EnterpriseHelp Help { get; set; }

    /// <summary>
    /// The number of developers the <see cref="Customer"/> plans to have on his/her enterprise contract.
    /// </summary>
    [Required]
    public short? DeveloperCountID { get; set; }

    /// <summary>
    /// Navigation for DeveloperCountID. That key is a nullable short but marked Required, so
    /// validation rejects a request without a developer count even though the type allows null.
    /// Like the other navigations here, it stays null unless the related row is loaded with the
    /// query.
    /// </summary>
    public Meta.DeveloperCount DeveloperCount { get; set; }
}
