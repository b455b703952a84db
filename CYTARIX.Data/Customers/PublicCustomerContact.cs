namespace CYTARIX.Data.Customers;

/// <summary>
/// A contact request sent through the public contact form.
/// </summary>
public class PublicCustomerContact : Contact
{
}
