namespace CYTARIX.Data.Customers;

/// <summary>
/// A way of reaching a person; also names the kind of code being verified.
/// </summary>
public enum ContactMethod
{
    Email,
    Phone,
    Text
}
