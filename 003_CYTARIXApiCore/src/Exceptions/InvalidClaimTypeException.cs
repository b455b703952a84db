using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// The logged message names the claim type; the response uses the default text.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, log: true)]
public class InvalidClaimTypeException : ApiException
{
    /// <summary>
    /// Set only by the public constructors.
    /// </summary>
    public readonly string ClaimType;
    public static string DefaultMessage = "Invalid ClaimType {0}.";

    public InvalidClaimTypeException(string claimType) : base(string.Format(DefaultMessage, claimType))
    {
        ClaimType = claimType;
    }
    public InvalidClaimTypeException(string claimType, Exception exc) : base(string.Format(DefaultMessage, claimType), exc)
    {
        ClaimType = claimType;
    }
    /// <summary>
    /// ClaimType is never read from info, so this constructor always throws.
    /// </summary>
    protected InvalidClaimTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        if (ClaimType == null)
        {
            throw new ArgumentNullException(nameof(ClaimType));
        }
    }
}
