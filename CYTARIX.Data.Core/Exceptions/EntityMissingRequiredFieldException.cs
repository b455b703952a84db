using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for cases where a validation error exception has occurred due to a missing field required for entity operation, such as a search or create with sub entity criteria.
    /// </summary>
    [ExceptionHandlerResponseAttribute(400)]
    public class EntityMissingRequiredFieldException<TModel> : EntityOperationException<TModel>
        where TModel : class
    {
        /// <summary>
        /// Has the name of the field that was missing and caused this exception.
        /// </summary>
        public readonly string FieldName;

        /// <summary>
        /// Default constructor for <see cref="EntityMissingRequiredFieldException{TModel}"/>.
        /// </summary>
        public EntityMissingRequiredFieldException(string missingFieldName, string? message = null)
            : base(message ?? EntityMissingRequiredFieldException<TModel>.CreateDefaultMessage(typeof(TModel).Name, missingFieldName))
        {
            // FieldName is kept apart from the message so handlers can report it even when a
            // custom message is given.
            this.FieldName = missingFieldName;
        }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityMissingRequiredFieldException{TModel}"/>.
        /// </summary>
        /// <param name="missingFieldName">The name of the field that caused this exception due to missing a required value necessary for the operation.</param>
        /// <param name="message">A developer selected message that shows up formatted as expected in the thrown .Message of the <see cref="EntityOperationException<TModel>"/> type and or logged .Message.</param>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityOperationException<TModel>"/> to be thrown.</param>
        public EntityMissingRequiredFieldException(string missingFieldName, string? message, Exception innerException)
            : base(message ?? EntityMissingRequiredFieldException<TModel>.CreateDefaultMessage(typeof(TModel).Name, missingFieldName), innerException)
        {
            // A null message falls back to "Entity {0} is missing required field {1}.", e.g.
            // "Entity Order is missing required field CustomerID.".
            this.FieldName = missingFieldName;
        }

#pragma warning disable SYSLIB0051
        /// <summary>
        /// FieldName has not been assigned yet when this runs, so the fallback always yields
        /// "Missing".
        /// </summary>
        protected EntityMissingRequiredFieldException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Readonly fields may only be set in a constructor, which is why the fallback is
            // applied here.
            this.FieldName = FieldName ?? "Missing";
        }
#pragma warning restore SYSLIB0051

        /// <summary>
        /// Argument order matters: {0} is the entity type name and {1} the missing field name.
        /// </summary>
        private static string CreateDefaultMessage(string entityTypeName, string missingFieldName) => String.Format(EntityMissingRequiredFieldException<TModel>.DefaultMessage, entityTypeName, missingFieldName);

        /// <summary>
        /// Default message to use with <see cref="EntityMissingRequiredFieldException{TModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Entity {0} is missing required field {1}.";
    }
}
