namespace CYTARIX.Data.Customers;

/// <summary>
/// An enterprise contact request sent through the public form; stored in the EnterpriseContact
/// table.
/// </summary>
public class PublicEnterpriseContact : EnterpriseContact
{
    /// <summary>
    /// The phone number to call back on.
    /// </summary>
    public string PhoneNumber { get; set; }
}
