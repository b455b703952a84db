using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;


/// <summary>
/// Thrown if a <see cref="IEntityLowerID"/> identified by Guid is not deleted
/// </summary>
/// <typeparam name="TEntity">The target <see cref="IEntityLowerID"/> type</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, "Entity could not be deleted.", log: true)]
public class EntityNotDeletedException<TEntity> : ApiException where TEntity : class
{
    /// <summary>
    /// The default custom exception message
    /// </summary>
    public static string DefaultMessage = "Entity " + typeof(TEntity).Name + " with ID {0} could not be deleted.";


    /// <summary>
    /// The type name is fixed per closed generic type; {0} takes either a Guid or a name.
    /// </summary>
    public static string DefaultNameMessage = "Entity " + typeof(TEntity).Name + " with ID {0} could not be deleted.";

    /// <summary>
    /// The target type to generate exception for
    /// </summary>
    public readonly System.Type EntityType;

    /// <summary>
    /// Holds the Guid in its string form or the given name, so both kinds of key share one field.
    /// </summary>
    public readonly string? ID;

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="entity">The entity that was not deleted.</param>
    public EntityNotDeletedException(IEntityLowerID entity) : this(entity.Id.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="entity">The entity that was not deleted.</param>
    public EntityNotDeletedException(IEntityID entity) : this(entity.ID.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not deleted.</param>
    public EntityNotDeletedException(Guid id) : this(id, null!)
    { }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not deleted.</param>
    public EntityNotDeletedException(Guid? id) : this(id.Value)
    { }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="id">The <see cref="IEntityLowerID.Id"/> of the entity that was not deleted.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotDeletedException(Guid id, Exception exception) : base(string.Format(DefaultMessage, id), exception)
    {
        // Only the Guid and string overloads set the fields; the other overloads chain into them.
        EntityType = typeof(TEntity);
        // For example, a Guid is stored in its default hyphenated form, such as "3f2a...-...".
        ID = id.ToString();
    }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="name">The name of the entity that was not deleted.</param>
    public EntityNotDeletedException(string name) : base(string.Format(DefaultNameMessage, name))
    {
        // Set here because this overload does not chain to the Guid constructor.
        EntityType = typeof(TEntity);
        ID = name;
    }

    /// <summary>
    /// An exception raised when an entity is not deleted.
    /// </summary>
    /// <param name="name">The name of the entity that was not deleted.</param>
    /// <param name="exception">inner exception</param>
    public EntityNotDeletedException(string name, Exception exception) : base(string.Format(DefaultNameMessage, name), exception)
    {
        EntityType = typeof(TEntity);
        // Same as the string overload, with the inner exception passed through to the base.
        ID = name;
    }
}
