/*
 * Names a claim type that was refused, both in the message and in ClaimType, and carries that name
 * through serialization via GetObjectData and the protected constructor.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, log: true)]
public class InvalidClaimTypeException : ApiException
{
    /// <summary>
    /// Set by the constructors; the serialization constructor reads it from info.
    /// </summary>
    public readonly string ClaimType;
    /// <summary>
    /// With claimType "role", Message reads "Invalid ClaimType role.".
    /// </summary>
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
    /// ClaimType is read back from info, where GetObjectData writes it.
    /// </summary>
    protected InvalidClaimTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        ClaimType = info.GetString(nameof(ClaimType));
        // A ClaimType that comes back null stops deserialization with an ArgumentNullException, so
        // a rebuilt instance always has one.
        if (ClaimType == null)
        {
            throw new ArgumentNullException(nameof(ClaimType));
        }
    }
#pragma warning disable SYSLIB0051, CS0672
    /// <summary>
    /// Adds ClaimType after the base data, so the protected constructor finds it under the same
    /// name.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(ClaimType), ClaimType);
    }
#pragma warning restore SYSLIB0051, CS0672
}
