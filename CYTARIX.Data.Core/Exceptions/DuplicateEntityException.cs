using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for <see cref="DbContext"/> save changes events if any entity in the operation has a duplicate key error.
    /// </summary>
    [ExceptionHandlerResponseAttribute(500)]
    public class DuplicateEntityException<TEntity> : ApiException
    {
        /// <summary>
        /// Full type name of failing entity.
        /// </summary>
        public readonly Type EntityType;

        /// <summary>
        /// Default constructor for <see cref="DuplicateEntityException{TEntity}"/>.
        /// </summary>
        public DuplicateEntityException()
            : base(String.Format(DuplicateEntityException<TEntity>.DefaultMessage, typeof(TEntity).Name))
        {
            // EntityType is always the closed generic argument, so two instances for the same
            // TModel carry the same Type regardless of the message.
            this.EntityType = typeof(TEntity);
        }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="DuplicateEntityException{TEntity}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="DuplicateEntityException{TEntity}"/> to be thrown.</param>
        public DuplicateEntityException(Exception innerException)
            : base(String.Format(DuplicateEntityException<TEntity>.DefaultMessage, typeof(TEntity).Name), innerException)
        {
            // Same message as the default constructor; only the inner exception differs, so
            // callers can wrap the provider's duplicate-key error without losing it.
            this.EntityType = typeof(TEntity);
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// Nothing beyond the base state is restored here, so EntityType stays null on an instance
        /// built through this path.
        /// </summary>
        protected DuplicateEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#pragma warning restore SYSLIB0051
        /// <summary>
        /// Default message to use with <see cref="DuplicateEntityException{TEntity}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Cannot return duplicate entity {0}.";
    }
}
