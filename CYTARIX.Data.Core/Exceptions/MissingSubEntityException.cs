using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for sub-entity operations where the sub-entity was not provided in the create/update parameters as either a new sub-entity or linked sub-entity.
    /// Usually indicates that the user mistakenly did not provide the sub-entity and needs to try the operation again.
    /// </summary>
    [ExceptionHandlerResponse(400, "Entity missing sub-entity.")]
    public class MissingSubEntityException : InvalidOperationException
    {
        /// <summary>
        /// Default message format to use with <see cref="MissingSubEntityException"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Sub-entity {0} which is field {1} on entity {2} is required.";
        
        /// <summary>
        /// Type of sub-entity which is nullable and is missing the ForeignKey value or relationship.
        /// </summary>
        public readonly Type SubEntityType; 
        
        /// <summary>
        /// The name of the sub-entity field on the entity.
        /// </summary>
        public readonly string SubEntityFieldName; 
        
        /// <summary>
        /// The type of the entity that is missing the sub-entity FK op relationship.
        /// </summary>
        public readonly Type EntityType;

        /// <summary>
        /// Default constructor for <see cref="MissingSubEntityException"/>.
        /// </summary>
        public MissingSubEntityException(Type subEntityType, string subEntityFieldName, Type entityType, Exception? innerException = null)
            : base(CreateDefaultMessage(subEntityType, subEntityFieldName, entityType), innerException)
        {
            // All three values are kept as typed fields so handlers need not parse the message.
            this.SubEntityType = subEntityType;
            this.SubEntityFieldName = subEntityFieldName;
            this.EntityType = entityType;
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// Fields are checked before any assignment from info, so each is still null and the first
        /// check throws.
        /// </summary>
        protected MissingSubEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.SubEntityType = this.SubEntityType ?? throw new ArgumentNullException("SubEntityType");
            this.SubEntityFieldName = this.SubEntityFieldName ?? throw new ArgumentNullException("SubEntityFieldName");
            this.EntityType = this.EntityType ?? throw new ArgumentNullException("EntityType");
        }
#pragma warning restore SYSLIB0051

        /// <summary>
        /// Example: "Sub-entity Address which is field HomeAddress on entity Customer is
        /// required."; the Type arguments must be non-null or Name throws.
        /// </summary>
        private static string CreateDefaultMessage(Type subEntityType, string subEntityFieldName, Type entityType) => String.Format(MissingSubEntityException.DefaultMessage, subEntityType.Name, subEntityFieldName, entityType.Name);
    }
}
