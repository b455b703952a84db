using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for default Create operations within <see cref="CYTARIX.Data.Repository.BaseMonkeyRepository"/> and extensions of this repository.
    /// </summary>
    [ExceptionHandlerResponseAttribute(500, "Entity create failed.")]
    public class EntityCreateFailedException<TModel> : InvalidOperationException where TModel : class
    {
        /// <summary>
        /// Full type name of failing entity.
        /// </summary>
        public readonly string EntityTypeName;

        /// <summary>
        /// Entity ID of failing entity.
        /// </summary>
        public readonly Guid EntityID;

        /// <summary>
        /// Default constructor for <see cref="EntityCreateFailedException{TModel}"/>.
        /// </summary>
        public EntityCreateFailedException()
            : base(EntityCreateFailedException<TModel>.CreateDefaultMessage(typeof(TModel).Name))
        {
            // Only the short type name is stored, e.g. "Order" rather than its namespace-qualified
            // name; EntityID is left as Guid.Empty by every public constructor.
            this.EntityTypeName = typeof(TModel).Name;
        }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityCreateFailedException{TModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityCreateFailedException{TModel}"/> to be thrown.</param>
        public EntityCreateFailedException(Exception innerException)
            : base(EntityCreateFailedException<TModel>.CreateDefaultMessage(typeof(TModel).Name), innerException)
        {
            // Message is "Error creating entity {0}." with the type name, e.g. "Error creating
            // entity Order.".
            this.EntityTypeName = typeof(TModel).Name;
        }

        /// <summary>
        /// Internal so that subclasses such as the sub-entity create exception can supply their own
        /// message while still recording the root entity name.
        /// </summary>
        internal EntityCreateFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.EntityTypeName = typeof(TModel).Name;
        }

#pragma warning disable SYSLIB0051
        /// <summary>
        /// EntityID is set to Guid.Empty and then compared to Guid.Empty, so this constructor
        /// always throws ArgumentNullException("EntityID").
        /// </summary>
        protected EntityCreateFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.EntityTypeName = typeof(TModel).Name ?? throw new ArgumentNullException("EntityTypeName");
            this.EntityID = Guid.Empty;

            if (this.EntityID == Guid.Empty)
            {
                throw new ArgumentNullException("EntityID");
            }
        }
#pragma warning restore SYSLIB0051

        /// <summary>
        /// DefaultMessage is a public mutable static, so changing it alters the text of every later
        /// instance for this TModel.
        /// </summary>
        private static string CreateDefaultMessage(string entityTypeName) => String.Format(EntityCreateFailedException<TModel>.DefaultMessage, entityTypeName);

        /// <summary>
        /// Default message to use with <see cref="EntityCreateFailedException{TModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Error creating entity {0}.";
    }
}
