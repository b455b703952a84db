using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for sub-entity Create operations during a Create operation within <see cref="CYTARIX.Data.Repository.BaseMonkeyRepository"/> and extensions of this repository.
    /// </summary>
    [ExceptionHandlerResponse(500, "Sub-entity create failed.")]
    public class SubEntityCreateFailedException<TModel, TSubModel> : EntityCreateFailedException<TModel>
    where TModel : class
    where TSubModel : class
    {
        /// <summary>
        /// Full type name of failing sub-entity.
        /// </summary>
        public readonly string SubEntityTypeName;

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="SubEntityCreateFailedException{TModel, TSubModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="SubEntityCreateFailedException{TModel, TSubModel}"/> to be thrown.</param>
        public SubEntityCreateFailedException(Exception innerException)
            : base(SubEntityCreateFailedException<TModel, TSubModel>.CreateDefaultMessage(), innerException)
        {
            // The message names both types while EntityTypeName, set by the base, holds the root
            // type.
            this.SubEntityTypeName = typeof(TSubModel).Name;
        }

#pragma warning disable SYSLIB0051
        /// <summary>
        /// The base serialization constructor already always throws, so the check below is never
        /// reached.
        /// </summary>
        protected SubEntityCreateFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context )
        {
            if (string.IsNullOrWhiteSpace(this.SubEntityTypeName))
            {
                throw new ArgumentNullException("EntityTypeName");
            }
        }
#pragma warning restore SYSLIB0051

        /// <summary>
        /// Placeholders are swapped on purpose: {1} is the sub-entity and {0} the root entity,
        /// giving e.g. "Error creating sub-entity Line on entity Order.".
        /// </summary>
        private static string CreateDefaultMessage() => String.Format(SubEntityCreateFailedException<TModel, TSubModel>.DefaultMessage, typeof(TModel).Name, typeof(TSubModel).Name);

        /// <summary>
        /// Default message to use with <see cref="SubEntityCreateFailedException{TModel, TSubModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Error creating sub-entity {1} on entity {0}.";
    }
}
