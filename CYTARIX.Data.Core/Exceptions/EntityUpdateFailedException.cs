using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Data.Core.Extensions;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for default Update operations within <see cref="CYTARIX.Data.Repository.BaseMonkeyRepository"/> and extensions of this repository.
    /// </summary>
    [ExceptionHandlerResponseAttribute(500, "Entity update failed.")]
    public class EntityUpdateFailedException<TModel> : InvalidOperationException where TModel : class
    {
        /// <summary>
        /// Full type name of failing entity.
        /// </summary>
        public string EntityTypeName { get; set; }

        /// <summary>
        /// Record ID of failing entity.
        /// </summary>
        public string EntityID { get; set; }


        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityUpdateFailedException{TModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityUpdateFailedException{TModel}"/> to be thrown.</param>
        public EntityUpdateFailedException(Object model, Exception innerException)
            : base(EntityUpdateFailedException<TModel>.CreateDefaultMessage(typeof(TModel).Name, model.GetID()), innerException)
        {
            // model must be non-null because GetID is called on it both for the message and for
            // EntityID.
            this.EntityTypeName = typeof(TModel).Name;
            // GetID runs twice, once in the base call and once here, so its result should not
            // change between calls.
            this.EntityID = model.GetID();
        }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="EntityUpdateFailedException{TModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="EntityUpdateFailedException{TModel}"/> to be thrown.</param>
        internal EntityUpdateFailedException(Object model, string message, Exception innerException)
            : base(message, innerException)
        {
            // Internal overload used by sub-entity exceptions that build their own message but
            // still record the root entity's id.
            this.EntityTypeName = typeof(TModel).Name;
            this.EntityID = model.GetID();
        }

#pragma warning disable SYSLIB0051, CS0672
        /// <summary>
        /// The properties are read back from info, where GetObjectData writes them.
        /// </summary>
        protected EntityUpdateFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.EntityTypeName = info.GetString(nameof(EntityTypeName));
            this.EntityID = info.GetString(nameof(EntityID));
            if (string.IsNullOrWhiteSpace(this.EntityTypeName))
            {
                throw new ArgumentNullException("EntityTypeName");
            }
            // Reached only when EntityTypeName is non-blank; blank ids are rejected the same way.
            if (string.IsNullOrWhiteSpace(this.EntityID))
            {
                throw new ArgumentNullException("EntityID");
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(EntityTypeName), EntityTypeName);
            info.AddValue(nameof(EntityID), EntityID);
        }
#pragma warning restore SYSLIB0051, CS0672

        /// <summary>
        /// Example: "Error updating entity Order with entity ID 42.".
        /// </summary>
        private static string CreateDefaultMessage(string entityTypeName, string entityID) => String.Format(EntityUpdateFailedException<TModel>.DefaultMessage, entityTypeName, entityID);

        /// <summary>
        /// Default message to use with <see cref="EntityUpdateFailedException{TModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Error updating entity {0} with entity ID {1}.";
    }
}
