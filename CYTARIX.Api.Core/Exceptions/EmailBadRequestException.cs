/*
 * An EmailException variant whose attribute tags it with a 400 status and a fixed message for
 * invalid email request bodies; its constructors only forward their arguments to the base class.
 */
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;

namespace CYTARIX.Api.Core.Exceptions
{
    [ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Email request body invalid.")]
    public class EmailBadRequestException : EmailException
    {
        public EmailBadRequestException() : base()
        {
        }

        public EmailBadRequestException(string message) : base(message)
        {
        }

        public EmailBadRequestException(string message, Exception exc) : base(message, exc)
        {
        }

        protected EmailBadRequestException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
