/*
 * An ApiException raised when a customer's account has expired, keeping the customer's ID and a
 * message built from a shared template; the attribute on the class is what GetProblemDetails looks
 * up to build its HTTP response.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions
{
    [ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, "Customer account expired.")]
    public class CustomerAccountExpiredException : ApiException
    {
        /// <summary>
        /// The doubled braces leave a literal {0} after interpolation, which String.Format fills
        /// with the customer ID; because the field is static and assignable, a change here affects
        /// every instance created afterwards.
        /// </summary>
        public static string DefaultMessage = $"{Roots.Customer} with {Roots.CustomerIDProperty} {{0}} has expired. Operation not permitted.";

        public readonly Guid CustomerID;

        /// <summary>
        /// Create exception instance.
        /// </summary>
        public CustomerAccountExpiredException(Guid customerID) : base(String.Format(DefaultMessage, customerID.ToString()))
        {
            CustomerID = customerID;
        }

        /// <summary>
        /// Create exception instance.
        /// </summary>
        public CustomerAccountExpiredException(Guid customerID, Exception exc) : base(String.Format(DefaultMessage, customerID), exc) 
        {
            CustomerID = customerID;
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected CustomerAccountExpiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
