using System;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using Stripe;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown when a Stripe entity delete operation fails.
/// </summary>
/// <typeparam name="TEntity">Type of the Stripe entity that failed to be deleted.</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest)]
public class StripeDeleteFailedException<TEntity> : StripeUpdateFailedException<TEntity>
    where TEntity : StripeEntity
{
    /// <summary>
    /// Default exception message to use for all exceptions created with this base class.
    /// </summary>
    public static string DefaultMessage = $"Error deleting stripe entity {typeof(TEntity).Name} with ID {{0}}.";

    /// <summary>
    /// Create an exception in an application.
    /// </summary>
    /// <param name="entityID">ID of the entity that has failed to be deleted.</param>
    /// <param name="innerException">The exception that has caused this exception.</param>
    public StripeDeleteFailedException(string entityID, Exception innerException) : base(entityID, innerException) { }

    /// <summary /> 
    public StripeDeleteFailedException(string entityID) : base(entityID) { }

    /// <summary>
    /// The base constructors format the update text, so the message is built from this class's
    /// DefaultMessage instead.
    /// </summary>
    public override string Message => string.Format(DefaultMessage, EntityID);

    /// <summary /> 
    protected StripeDeleteFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
}
