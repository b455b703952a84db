using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Data.Core.Extensions;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for sub-entity map operations where the sub-entity mapping failed.
    /// </summary>
    [ExceptionHandlerResponse(500, "Sub-entity mapping failed.")]
    public class SubEntityMappingFailedException<TModel, TSubModel> : EntityUpdateFailedException<TModel> 
        where TModel : class
        where TSubModel : class
    {
        /// <summary>
        /// Full type name of failing sub-entity.
        /// </summary>
        public string SubEntityTypeName { get; set; }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="SubEntityMappingFailedException{TModel, TSubModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="SubEntityMappingFailedException{TModel, TSubModel}"/> to be thrown.</param>
        public SubEntityMappingFailedException(Object model, Exception innerException = null) 
            : base(model, SubEntityMappingFailedException<TModel, TSubModel>.CreateDefaultMessage(model.GetID()), innerException)
        {
            // model must be non-null; its id is read for both the message and the base's EntityID.
            this.SubEntityTypeName = typeof(TSubModel).Name;
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// The base serialization constructor throws before this check runs.
        /// </summary>
        protected SubEntityMappingFailedException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            if (string.IsNullOrWhiteSpace(this.SubEntityTypeName))
            {
                throw new ArgumentNullException("EntityTypeName");
            }
        }
#pragma warning restore SYSLIB0051
        /// <summary>
        /// Example: "Error mapping sub-entity Line values to entity Order with entity ID 42.".
        /// </summary>
        private static string CreateDefaultMessage(string entityID) => String.Format(SubEntityMappingFailedException<TModel, TSubModel>.DefaultMessage, typeof(TSubModel).Name, typeof(TModel).Name, entityID);

        /// <summary>
        /// Default message to use with <see cref="SubEntityMappingFailedException{TModel, TSubModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Error mapping sub-entity {0} values to entity {1} with entity ID {2}.";
    }
}
