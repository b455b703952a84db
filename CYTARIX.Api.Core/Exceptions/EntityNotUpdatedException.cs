using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown if a <see cref="IEntityLowerID"/> identified by Guid is not updated
/// </summary>
/// <typeparam name="TEntity">The target <see cref="IEntityLowerID"/> type</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, "Entity not found and could not be updated.", log: true)]
public class EntityNotUpdatedException<TEntity> : ApiException where TEntity : class
{
    /// <summary>
    /// The default custom exception message
    /// </summary>
    public static string DefaultMessage = "Entity " + typeof(TEntity).Name + " with ID {0} could not be found.";

    /// <summary>
    /// The default custom exception name message
    /// </summary>
    public static string DefaultNameMessage = "Entity " + typeof(TEntity).Name + " with ID {0} could not be found.";

    /// <summary>
    /// The target type to generate exception for
    /// </summary>
    public readonly System.Type EntityType;

    /// <summary>
    /// Holds a Guid in string form or a name, mirroring the not-found and not-deleted exceptions.
    /// </summary>
    public readonly string? ID;

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="entity">The entity that was not updated.</param>
    public EntityNotUpdatedException(IEntityLowerID entity) : this(entity.Id.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="entity">The entity that was not updated.</param>
    public EntityNotUpdatedException(IEntityID entity) : this(entity.ID.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not updated.</param>
    public EntityNotUpdatedException(Guid id) : this(id, null!)
    { }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not updated.</param>
    public EntityNotUpdatedException(Guid? id) : this(id.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not updated.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotUpdatedException(Guid id, Exception exception) : base(string.Format(DefaultMessage, id), exception)
    {
        // Only the Guid and string overloads set the fields; the entity and nullable overloads
        // chain into them.
        EntityType = typeof(TEntity);
        // A Guid is stored in its default hyphenated form.
        ID = id.ToString();
    }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="name">The name of the entity that was not updated.</param>
    public EntityNotUpdatedException(string name) : base(string.Format(DefaultNameMessage, name))
    {
        // Set here because this overload does not chain to the Guid constructor.
        EntityType = typeof(TEntity);
        ID = name;
    }

    /// <summary>
    /// An exception raised when an entity is not updated.
    /// </summary>
    /// <param name="name">The name of the entity that was not updated.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotUpdatedException(string name, Exception exception) : base(string.Format(DefaultNameMessage, name), exception)
    {
        EntityType = typeof(TEntity);
        // Same as the string overload, with the inner exception passed through to the base.
        ID = name;
    }
}
