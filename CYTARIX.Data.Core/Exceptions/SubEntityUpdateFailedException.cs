using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Data.Core.Extensions;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Base exception for sub-entity Update operations during a Update operation within <see cref="CYTARIX.Data.Repository.BaseMonkeyRepository"/> and extensions of this repository.
    /// </summary>
    [ExceptionHandlerResponse(500, "Sub-entity update failed.")]
    public class SubEntityUpdateFailedException<TModel, TSubModel> : EntityUpdateFailedException<TModel> 
        where TModel : class
        where TSubModel : class
    {
        /// <summary>
        /// Full type name of failing sub-entity.
        /// </summary>
        public string SubEntityTypeName { get; set; }

        /// <summary>
        /// Simple <see cref="Exception"/> constructor for <see cref="SubEntityUpdateFailedException{TModel, TSubModel}"/>.
        /// </summary>
        /// <param name="innerException">The <see cref="Exception"/> that was thrown to cause the <see cref="SubEntityUpdateFailedException{TModel, TSubModel}"/> to be thrown.</param>
        public SubEntityUpdateFailedException(object model, Exception innerException = null) 
            : base(model, SubEntityUpdateFailedException<TModel, TSubModel>.CreateDefaultMessage(typeof(TSubModel).Name, typeof(TModel).Name, model.GetID()), innerException)
        {
            // The same default message is also derived from TSubModel, so both stay consistent.
            this.SubEntityTypeName = typeof(TSubModel).Name;
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// The base constructor throws before this check runs.
        /// </summary>
        protected SubEntityUpdateFailedException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            if (string.IsNullOrWhiteSpace(this.SubEntityTypeName))
            {
                throw new ArgumentNullException("SubEntityTypeName");
            }
        }
#pragma warning restore SYSLIB0051
        /// <summary>
        /// Example: "Error updating sub-entity Line on entity Order with entity ID 42.".
        /// </summary>
        private static string CreateDefaultMessage(string subEntityTypeName, string entityTypeName, string entityID) => String.Format(SubEntityUpdateFailedException<TModel, TSubModel>.DefaultMessage, subEntityTypeName, entityTypeName, entityID);

        /// <summary>
        /// Default message to use with <see cref="SubEntityUpdateFailedException{TModel, TSubModel}"/> instances where no custom message is required.
        /// </summary>
        public static string DefaultMessage = "Error updating sub-entity {0} on entity {1} with entity ID {2}.";
    }
}
