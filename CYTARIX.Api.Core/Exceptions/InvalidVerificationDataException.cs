/*
 * Reports that the value a user verified differs from the value now submitted, keeping both values
 * and which of three verification kinds applies.
 */
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Validation codes do not match, please re-verify.", log: true)]
public class InvalidVerificationDataException : ApiException
{
    public static string DefaultMessage = "The data you verified {0} does not match your current submission {1}. Please re-verify.";

    /// <summary>
    /// Declared inside this exception and separate from ContactMethod; its members only label the
    /// case and do not enter the message.
    /// </summary>
    public enum TypeOfVerification
    {
        Email,
        PhoneNumber,
        Text
    }

    public readonly TypeOfVerification VerificationType;
    public readonly string Verified, Submitted;

    /// <summary>
    /// Only verified and submitted fill the format: "111" and "222" give "The data you verified 111
    /// does not match your current submission 222. Please re-verify.".
    /// </summary>
    public InvalidVerificationDataException(TypeOfVerification verificationType, string verified, string submitted) : 
        base(string.Format(DefaultMessage, verified, submitted))
    {
        VerificationType = verificationType;
        Verified = verified;
        Submitted = submitted;
    }

    public InvalidVerificationDataException(TypeOfVerification verificationType, string verified, string submitted, Exception exc) : 
        base(string.Format(DefaultMessage, verified, submitted), exc) 
    {
        VerificationType = verificationType;
        Verified = verified;
        Submitted = submitted;
    }
}
