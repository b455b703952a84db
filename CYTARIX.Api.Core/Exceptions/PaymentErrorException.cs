/*
 * Stops a payment flow on an unusable status, putting the status text in the message and in
 * Status.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// The attribute text is fixed; the status only appears in Message.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, "Invalid payment status, cannot proceed.", log: true)]
public class PaymentErrorException : ApiException
{
    public static string DefaultMessage = "Payment currently in status: {0}. Cannot proceed.";
    public readonly string Status; 

    /// <summary>
    /// Status "canceled" gives "Payment currently in status: canceled. Cannot proceed."; a null
    /// status formats as nothing.
    /// </summary>
    public PaymentErrorException(string status) : base(string.Format(DefaultMessage, status))
    {
        Status = status;
    }

    public PaymentErrorException(string status, Exception exc) : base(string.Format(DefaultMessage, status), exc)
    {
        Status = status;
    }

    protected PaymentErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
