using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for validation and arguement exceptions that would otherwise throw a <see cref="System.ArgumentException"/>.
    /// </summary>
    [ExceptionHandlerResponse(400)]
    public class EntityOperationException<TModel> : InvalidOperationException
        where TModel : class
    {
        /// <summary>
        /// Default constructor for <see cref="EntityOperationException{TModel}"/>.
        /// </summary>
        public EntityOperationException() : base() { }

        /// <summary>
        /// Simple <see cref="string"/> constructor for <see cref="EntityOperationException{TModel}"/>.
        /// </summary>
        /// <param name="message">A developer selected message that shows up formatted as expected in the thrown .Message of the <see cref="EntityOperationException{TModel}"/> type and or logged .Message.</param>
        public EntityOperationException(string message) : base(message) { }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityOperationException{TModel}"/>.
        /// </summary>
        /// <param name="message">A developer selected message that shows up formatted as expected in the thrown .Message of the <see cref="EntityOperationException{TModel}"/> type and or logged .Message.</param>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityOperationException{TModel}"/> to be thrown.</param>
        public EntityOperationException(string message, Exception innerException) : base(message, innerException) { }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// Subclasses chain to this constructor; the 400 response attribute applies to this type,
        /// while subclasses may declare their own code.
        /// </summary>
        protected EntityOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
