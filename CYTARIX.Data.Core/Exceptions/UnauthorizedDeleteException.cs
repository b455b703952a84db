using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    /// <summary>
    /// Response is a 401 for any delete attempted on another user's record.
    /// </summary>
    [ExceptionHandlerResponse(401, "Authenticated user required.")]
    public class UnauthorizedDeleteException<TModel> : UnauthorizedAccessException
        where TModel : class
    {
        /// <summary>
        /// The name of the entity that owned the record.
        /// </summary>
        public readonly String EntityName;
        /// <summary>
        /// The user that is attempting to access but is unauthorized to access the protected record.
        /// </summary>
        public readonly Guid? AccessedByID;
        /// <summary>
        /// The UserID of the user that owns the entity record and is protected from other users accessing.
        /// </summary>
        public readonly Guid? OwnedByID;

        /// <summary>
        /// All detail fields remain null with this constructor.
        /// </summary>
        public UnauthorizedDeleteException() : base() { }

        /// <summary>
        /// The message includes both ids, e.g. "Unauthorized delete of Order by {accessor}. Record
        /// owned by {owner}".
        /// </summary>
        public UnauthorizedDeleteException(Guid accessedByID, Guid ownedByID) : 
            base($"Unauthorized delete of {typeof(TModel).Name} by {accessedByID}. Record owned by {ownedByID}") 
        {
            EntityName = typeof(TModel).Name;
            AccessedByID = accessedByID;
            OwnedByID = ownedByID;
        }

        /// <summary>
        /// Custom message replaces the generated text but the ids are still kept for handlers.
        /// </summary>
        public UnauthorizedDeleteException(Guid accessedByID, Guid ownedByID, string message) : base(message) 
        {
            EntityName = typeof(TModel).Name;
            AccessedByID = accessedByID;
            OwnedByID = ownedByID;
        }
        public UnauthorizedDeleteException(Guid accessedByID, Guid ownedByID, string message, Exception inner) : base(message, inner) 
        {
            EntityName = typeof(TModel).Name;
            AccessedByID = accessedByID;
            OwnedByID = ownedByID;
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// The ids and entity name are not restored and stay null.
        /// </summary>
        protected UnauthorizedDeleteException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
