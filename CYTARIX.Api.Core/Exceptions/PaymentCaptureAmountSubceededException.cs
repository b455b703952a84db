/*
 * Reports that a payment method captured less than the required amount, with both amounts in the
 * message and kept as decimal? fields.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, log: true)]
public class PaymentCaptureAmountSubceededException : ApiException
{
    public static string DefaultMessage = "Payment method captured amount {0} which was below required amount {1}. Please use alternate payment method.";
    public readonly decimal? CapturableAmount; public readonly decimal? Amount;

    /// <summary>
    /// Amounts format with the current culture and keep their decimal scale: 12.50m and 20.00m give
    /// "captured amount 12.50 which was below required amount 20.00" where the separator is a
    /// point.
    /// </summary>
    public PaymentCaptureAmountSubceededException(decimal capturableAmount, decimal amount) : base(string.Format(DefaultMessage, capturableAmount, amount))
    {
        CapturableAmount = capturableAmount;
        Amount = amount;
    }

    public PaymentCaptureAmountSubceededException(decimal capturableAmount, decimal amount, Exception exc) : 
        base(string.Format(DefaultMessage, capturableAmount, amount), exc)
    {
        CapturableAmount = capturableAmount;
        Amount = amount;
    }

    protected PaymentCaptureAmountSubceededException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
