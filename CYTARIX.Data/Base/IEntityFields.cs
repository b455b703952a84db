namespace CYTARIX.Data.Base
{
    public interface IEntityName
    {
        string Name { get; set; }
    }

    /// <summary>
    /// An entity owned by a customer.
    /// </summary>
    public interface ICustomerID
    {
        Guid? CustomerID { get; set; }
    }

    public interface ICreatedBy
    {
        Guid? CreatedByID { get; set; }
    }

    public interface ICreatedDate
    {
        DateTime? CreatedDate { get; set; }
    }

    public interface ICreated : ICreatedBy, ICreatedDate
    {
    }

    public interface IUpdatedBy
    {
        Guid? UpdatedByID { get; set; }
    }

    public interface IUpdatedDate
    {
        DateTime? UpdatedDate { get; set; }
    }

    public interface IUpdated : IUpdatedBy, IUpdatedDate
    {
    }

    public interface IDeletedBy
    {
        Guid? DeletedByID { get; set; }
    }

    public interface IDeletedDate
    {
        DateTime? DeletedDate { get; set; }
    }

    /// <summary>
    /// A soft-deleted entity: a row with a DeletedDate counts as deleted.
    /// </summary>
    public interface IDeleted : IDeletedBy, IDeletedDate
    {
    }

    /// <summary>
    /// An entity ordered by a sequence number.
    /// </summary>
    public interface ISequential
    {
        int? Sequence { get; set; }
    }

    public interface IForgotPassword
    {
        string ForgotPasswordCode { get; set; }
    }

    public interface IStripeId
    {
        string StripeId { get; set; }
    }
}
