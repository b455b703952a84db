using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown if a <see cref="IEntityLowerID"/> identified by Guid is not found
/// </summary>
/// <typeparam name="TEntity">The target <see cref="IEntityLowerID"/> type</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, log: true)]
public class EntityNotFoundException<TEntity> : EntityNotFoundException where TEntity : class
{
    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    public EntityNotFoundException(Guid id) : base(typeof(TEntity), id, null!)
    {}

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    public EntityNotFoundException(Guid? id) : base(typeof(TEntity), id!.Value)
    {}

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotFoundException(Guid id, Exception exception) : base(typeof(TEntity), id, exception)
    {}

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="name">The <see cref="string"/> name of the entity that was not found.</param>
    public EntityNotFoundException(string name) : base(typeof(TEntity), name)
    {}

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="name">The <see cref="string"/> name of the entity that was not found.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotFoundException(string name, Exception exception) : base(typeof(TEntity), name, exception)
    {}
}

/// <summary>
/// Thrown if an object identified by Guid is not found
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, log: true)]
public class EntityNotFoundException : ApiException
{
    /// <summary>
    /// The default custom exception message
    /// </summary>
    public static string DefaultMessage = "Entity {0} with ID {1} could not be found.";

    /// <summary>
    /// The default custom exception name message
    /// </summary>
    public static string DefaultNameMessage = "Entity {0} with ID {1} could not be found.";

    /// <summary>
    /// The target type to generate exception for
    /// </summary>
    public readonly System.Type EntityType;
    /// <summary>
    /// Holds either the Guid in string form or the supplied name, so callers read one field for
    /// both kinds of lookup.
    /// </summary>
    public readonly string? ID;

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="entityType">The <see cref="Type"/> of entity not found.</param>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    public EntityNotFoundException(Type entityType, Guid id) : this(entityType, id, null!)
    {
        // The chained constructor has already set this field; setting it again has no further
        // effect.
        EntityType = entityType;
    }

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="entityType">The <see cref="Type"/> of entity not found.</param>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    public EntityNotFoundException(Type entityType, Guid? id) : this(entityType, id!.Value)
    {
        // id!.Value throws if the nullable Guid has no value, before any message is built.
        EntityType = entityType;
    }

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="entityType">The <see cref="Type"/> of entity not found.</param>
    /// <param name="id">The <see cref="Guid"/> of the entity that was not found.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotFoundException(Type entityType, Guid id, Exception exception) : base(string.Format(DefaultMessage, entityType.Name, id), exception)
    {
        // This is the constructor that every Guid overload finally reaches.
        EntityType = entityType;
        // A Guid is stored in its default hyphenated text form.
        ID = id.ToString();
    }

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="entityType">The <see cref="Type"/> of entity not found.</param>
    /// <param name="name">The name of the entity that was not found.</param>
    public EntityNotFoundException(Type entityType, string name) : base(string.Format(DefaultNameMessage, entityType.Name, name))
    {
        // The type is passed in at runtime, so the non-generic class can describe any entity.
        EntityType = entityType;
        // A null name becomes "Empty" here only; the message itself keeps the null, which formats
        // as an empty slot.
        ID = name ?? "Empty";
    }

    /// <summary>
    /// An exception raised when an entity is not found.
    /// </summary>
    /// <param name="entityType">The <see cref="Type"/> of entity not found.</param>
    /// <param name="name">The name of the entity that was not found.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotFoundException(Type entityType, string name, Exception exception) : base(
        string.Format(DefaultNameMessage, entityType.Name, name), exception)
    {
        EntityType = entityType;
        // Unlike the overload without an inner exception, a null name stays null here.
        ID = name;
    }
}
