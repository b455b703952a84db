using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for Create or Update operations that should be performed only 1x per same operation type. Set the OperationType when throwing the exception.
    /// </summary>
    [ExceptionHandlerResponseAttribute(500, "Entity operation already performed, cannot perform again.")]
    public class EntityOperationRepeatedException : ApiException
    {
        /// <summary>
        /// Default msessage if none is provided.
        /// </summary>
        private const string DefaultMessage = "Entity operation already performed, cannot perform again.";

        /// <summary>
        /// The operation type repeated, such as "Create", or "Update", etc.
        /// </summary>
        public string OperationType { get; set; }

        /// <summary>
        /// Default constructor for <see cref="EntityOperationRepeatedException"/>.
        /// </summary>
        public EntityOperationRepeatedException(string operationType) : base(EntityOperationRepeatedException.DefaultMessage) 
        {
            // OperationType is a settable property, so handlers can read or overwrite the repeated
            // operation name, e.g. "Create".
            this.OperationType = operationType; 
        }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityOperationRepeatedException"/>.
        /// </summary>
        /// <param name="message">A developer selected message that shows up formatted as expected in the thrown .Message of the <see cref="EntityOperationRepeatedException"/> type and or logged .Message.</param>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityOperationRepeatedException"/> to be thrown.</param>
        public EntityOperationRepeatedException(string message, Exception innerException) : base(message, innerException) { }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// OperationType is not restored and is null after this path.
        /// </summary>
        protected EntityOperationRepeatedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
