using System;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using Stripe;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown when a Stripe entity update operation fails.
/// </summary>
/// <typeparam name="TEntity">Type of the Stripe entity that failed to be updated.</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest)]
public class StripeUpdateFailedException<TEntity> : StripeCreateFailedException<TEntity>
    where TEntity : StripeEntity
{
    /// <summary>
    /// The ID of the Stripe entity that has failed to be updated.
    /// </summary>
    public string EntityID { get; }

    /// <summary>
    /// Default exception message to use for all exceptions created with this base class.
    /// </summary>
    public static string DefaultMessage = $"Error updating stripe entity {typeof(TEntity).Name} with ID {{0}}.";

    /// <summary>
    /// Create an exception in an application.
    /// </summary>
    /// <param name="entityID">ID of the entity that has failed to be updated.</param>
    /// <param name="innerException">The exception that has caused this exception.</param>
    public StripeUpdateFailedException(string entityID, Exception innerException) : base(
        string.Format(DefaultMessage, entityID), innerException)
    {
        // The message is built from this class's DefaultMessage, with entityID filling {0}. For
        // example, a Customer with ID "cus_1" gives "Error updating stripe entity Customer with ID
        // cus_1."
        this.EntityID = entityID;
    }

    /// <summary /> 
    public StripeUpdateFailedException(string entityID) : base(string.Format(DefaultMessage, entityID))
    {
        // The delete exception calls these constructors too and replaces the message with its own
        // text. A null entityID leaves the ID part empty.
        this.EntityID = entityID;
    }

    /// <summary /> 
    protected StripeUpdateFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
}
