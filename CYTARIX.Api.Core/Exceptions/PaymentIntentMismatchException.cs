/*
 * Reports a payment intent ID that differs from the one first recorded for a customer, keeping the
 * customer's StripeID and both intent IDs in the message and in fields.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Invalid PaymentIntentId provided.", log: true)]
public class PaymentIntentMismatchException : ApiException
{
    /// <summary>
    /// Placeholders take StripeID, then the original intent ID, then the new one; swapping the last
    /// two arguments would state the mismatch the wrong way round.
    /// </summary>
    public static string DefaultMessage = "Customer with StripeID {0} has original payment intent id {1} which does not match payment intent id {2}.";
    public readonly string StripeID;
    public readonly string OriginalPaymentIntentId;
    public readonly string PaymentIntentId;

    public PaymentIntentMismatchException(string stripeID, string originalPaymentIntentId, string paymentIntentId) : 
        base(string.Format(DefaultMessage, stripeID, originalPaymentIntentId, paymentIntentId))
    {
        StripeID = stripeID;
        OriginalPaymentIntentId = originalPaymentIntentId;
        PaymentIntentId = paymentIntentId;
    }

    /// <summary>
    /// The first argument here is named customerId but fills the same {0} slot and StripeID field
    /// as stripeID above.
    /// </summary>
    public PaymentIntentMismatchException(string customerId, string originalPaymentIntentId, string paymentIntentId, Exception exc) : 
        base(string.Format(DefaultMessage, customerId, originalPaymentIntentId, paymentIntentId), exc)
    {
        StripeID = customerId;
        OriginalPaymentIntentId = originalPaymentIntentId;
        PaymentIntentId = paymentIntentId;
    }

    protected PaymentIntentMismatchException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
