using CYTARIX.Data.Meta;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A contact request from a customer, with the kind of help asked for.
/// </summary>
public class CustomerContact : Contact
{
	/// <summary>
	/// The phone number to call back on.
	/// </summary>
	public string PhoneNumber { get; set; }

	/// <summary>
	/// The help chosen, keyed by HelpID.
	/// </summary>
	public ContactHelp Help { get; set; }
}
