using System;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using Stripe;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown when a Stripe entity creation operation fails.
/// </summary>
/// <typeparam name="TEntity">The type of Stripe entity that failed to be created.</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest)]
public class StripeCreateFailedException<TEntity> : StripeOperationException
    where TEntity : StripeEntity
{
    /// <summary>
    /// The type of the entity that has failed to be created.
    /// </summary>
    public readonly Type EntityType;

    /// <summary>
    /// Default exception message to use for all exceptions created with this base class.
    /// </summary>
    public static string DefaultMessage = $"Error creating stripe entity {typeof(TEntity).Name}.";

    /// <summary>
    /// Create an exception in an application.
    /// </summary>
    /// <param name="exc">The exception that has caused this exception.</param>
    public StripeCreateFailedException(Exception exc) : base(DefaultMessage, exc)
    {
        // The entity type always comes from the generic argument, never from a caller. Update and
        // delete exceptions therefore report the same type they are declared with.
        this.EntityType = typeof(TEntity);
    }

    /// <summary /> 
    public StripeCreateFailedException() : base(DefaultMessage)
    {
        // Set in every public constructor so EntityType is filled whichever overload is used.
        this.EntityType = typeof(TEntity);
    }

    /// <summary /> 
    public StripeCreateFailedException(string message) : base(message)
    {
        this.EntityType = typeof(TEntity);
    }

    /// <summary /> 
    public StripeCreateFailedException(string message, Exception innerException) : base(message, innerException)
    {
        // With a caller-supplied message, EntityType still records TEntity even when the text
        // names another type.
        this.EntityType = typeof(TEntity);
    }

    /// <summary /> 
    protected StripeCreateFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        this.EntityType = typeof(TEntity);
        if (this.EntityType == null)
        {
            throw new ArgumentNullException(nameof(EntityType));
        }
    }
}
