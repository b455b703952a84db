using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown if an <see cref="IEntityLowerID"/> with the given identifier already exists in the database.
/// </summary>
/// <typeparam name="TEntity">The target <see cref="IEntityLowerID"/> type</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Entity already exists.", log: true)]
public class EntityExistsException<TEntity> : ApiException where TEntity : class
{
    /// <summary>
    /// The default custom exception message
    /// </summary>
    public static string DefaultMessage = "Entity {0} with ID {1} already exists.";

    /// <summary>
    /// The target type to generate exception for
    /// </summary>
    public Type EntityType => typeof(TEntity);

    /// <summary>
    /// The identifier of the entity
    /// </summary>
    public string Identifier;

    /// <summary>
    /// An exception raised when an <see cref="IEntityLowerID"/> already exist in the database.
    /// </summary>
    /// <param name="identifier">The <see cref="IEntityLowerID.Id"/> of the entity to check.</param>
    public EntityExistsException(string identifier) : base(string.Format(DefaultMessage, typeof(TEntity).Name, identifier))
    {
        // Kept apart from the message so handlers can read the identifier without parsing text.
        Identifier = identifier;
    }

    /// <summary>
    /// An exception raised when an <see cref="IEntityLowerID"/> already exist in the database.
    /// </summary>
    /// <param name="identifier">The <see cref="IEntityLowerID.Id"/> of the entity to check.</param>
    /// <param name="exc">An inner exception object to be encapsulated in the exception instance</param>
    public EntityExistsException(string identifier, Exception exc) : base(string.Format(DefaultMessage, typeof(TEntity).Name, identifier), exc)
    {
        // Same as the single-argument constructor; the inner exception is carried along unchanged.
        Identifier = identifier;
    }

    /// <summary>
    /// An exception constructor
    /// </summary>
    /// <param name="info">Serialization Info objext</param>
    /// <param name="context">Streaming Context object</param>
    protected EntityExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
    { }  
}
