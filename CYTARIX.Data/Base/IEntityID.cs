namespace CYTARIX.Data.Base
{
    /// <summary>
    /// An entity keyed by an upper-case ID of type T.
    /// </summary>
    public interface IEntityID<T>
    {
        T ID { get; set; }
    }

    /// <summary>
    /// An entity keyed by a nullable Guid ID.
    /// </summary>
    public interface IEntityID : IEntityID<Guid?>
    {
    }

    /// <summary>
    /// An entity keyed by a string ID.
    /// </summary>
    public interface IStringEntityID : IEntityID<string>
    {
    }

    /// <summary>
    /// An entity keyed by a nullable Int16 ID.
    /// </summary>
    public interface IInt16EntityID : IEntityID<short?>
    {
    }

    /// <summary>
    /// An entity keyed by a nullable Int32 ID.
    /// </summary>
    public interface IInt32EntityID : IEntityID<int?>
    {
    }

    /// <summary>
    /// An entity keyed by a lower-case Id of type T, as the Identity classes are.
    /// </summary>
    public interface IEntityLowerID<T>
    {
        T Id { get; set; }
    }

    /// <summary>
    /// An entity keyed by a nullable Guid Id.
    /// </summary>
    public interface IEntityLowerID : IEntityLowerID<Guid?>
    {
    }

    /// <summary>
    /// An entity linked to a user by UserId.
    /// </summary>
    public interface IUserLowerID
    {
        Guid UserId { get; set; }
    }
}
