using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Exception thrown when an action cannot be performed on an entity.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, log: true)]
public class InvalidActionEntityStateException<TEntity> : ApiException where TEntity : class
{
    /// <summary>
    /// The Entity relevant to the exception
    /// </summary>
    public TEntity Entity
    {
        // Settable, so a handler can attach or replace the entity after the exception is built.
        get; set;
    }

    /// <summary>
    /// An exception raised when an entity cannot be transitioned as needed.
    /// </summary>
    public InvalidActionEntityStateException() : base()
    { }

    /// <summary>
    /// An exception raised when an entity cannot be transitioned as needed.
    /// </summary>
    public InvalidActionEntityStateException(TEntity entity, string message) : base(message)
    {
        Entity = entity;
    }

    /// <summary>
    /// Same as the two-argument constructor, with the inner exception kept.
    /// </summary>
    public InvalidActionEntityStateException(TEntity entity, string message, Exception innerException) : base(message, innerException)
    {
        Entity = entity;
    }
    /// <summary>
    /// Entity is not restored and stays at its default value.
    /// </summary>
    protected InvalidActionEntityStateException(SerializationInfo info, StreamingContext context) : base(info, context)
    { }
}
