using CYTARIX.Data.Base;

namespace CYTARIX.Data.Base.Client
{
    /// <summary>
    /// The client form of an entity, whose keys travel as encrypted strings.
    /// </summary>
    public interface IEncryptedEntityID
    {
        string ID { get; set; }
    }

    public interface IEncryptedCustomerID
    {
        string CustomerID { get; set; }
    }

    public interface IEncryptedCreatedBy
    {
        string CreatedByID { get; set; }
    }

    public interface IEncryptedCreated : IEncryptedCreatedBy, ICreatedDate
    {
    }

    public interface IEncryptedDeletedBy
    {
        string DeletedByID { get; set; }
    }

    public interface IEncryptedDeleted : IEncryptedDeletedBy, IDeletedDate
    {
    }
}
