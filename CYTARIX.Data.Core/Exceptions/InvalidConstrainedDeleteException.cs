/*
 * Defines an exception for a delete blocked by a constraint, tagged with a 500 response and a
 * fixed message. TModel only distinguishes the type, and each constructor passes straight to
 * UnauthorizedAccessException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    [ExceptionHandlerResponse(500, "Cannot delete model, violated constraint.")]
    public class InvalidConstrainedDeleteException<TModel> : UnauthorizedAccessException
    {
        public InvalidConstrainedDeleteException() : base() { }
        public InvalidConstrainedDeleteException(string message) : base(message) { }
        public InvalidConstrainedDeleteException(string message, Exception inner) : base(message, inner) { }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// Adds no state, so nothing beyond the base is restored.
        /// </summary>
        protected InvalidConstrainedDeleteException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
