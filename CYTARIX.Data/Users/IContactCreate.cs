namespace CYTARIX.Data.Users
{
    /// <summary>
    /// The fields a person fills in to create a contact request.
    /// </summary>
    public interface IContactCreate
    {
        string Name { get; set; }
        string EmailAddress { get; set; }
        string Summary { get; set; }
    }

    /// <summary>
    /// A contact request created by an administrator on behalf of a customer.
    /// </summary>
    public interface IAdminContactCreate : IContactCreate
    {
        System.Guid? CustomerID { get; set; }
    }

    /// <summary>
    /// A contact request whose status can be changed.
    /// </summary>
    public interface IContactStatusUpdate
    {
        short? StatusID { get; set; }
    }
}
