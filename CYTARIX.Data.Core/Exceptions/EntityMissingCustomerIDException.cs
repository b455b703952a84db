/*
 * Defines a generic exception for a TModel entity lacking a customer ID. It derives from
 * UnauthorizedAccessException and carries a 401 ExceptionHandlerResponse with a fixed message.
 * Each constructor that takes a customer ID also records the entity's type name. The parameterless
 * and serialization constructors leave both fields null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core.Exceptions
{
    [ExceptionHandlerResponse(401, "Entity missing CustomerID.")]
    public class EntityMissingCustomerIDException<TModel> : UnauthorizedAccessException
        where TModel : class
    {
        /// <summary>
        /// The name of the entity that owned the record.
        /// </summary>
        public readonly String EntityName;
        /// <summary>
        /// The user that is attempting to access but is unauthorized to access the protected record.
        /// </summary>
        public readonly Guid? CustomerID;

        public EntityMissingCustomerIDException() : base() { }

        /// <summary>
        /// The message is built from type name and ID, e.g. for TModel Order: "Entity Order missing
        /// CustomerID" followed by the Guid.
        /// </summary>
        public EntityMissingCustomerIDException(Guid customerID) :
            base($"Entity {typeof(TModel).Name} missing CustomerID {customerID}.")
        {
            EntityName = typeof(TModel).Name;
            CustomerID = customerID;
        }

        public EntityMissingCustomerIDException(Guid customerID, string message) : base(message) 
        {
            EntityName = typeof(TModel).Name;
            CustomerID = customerID;
        }
        public EntityMissingCustomerIDException(Guid customerID, string message, Exception inner) : base(message, inner)
        {
            EntityName = typeof(TModel).Name;
            CustomerID = customerID;
        }
#pragma warning disable SYSLIB0051
        /// <summary>
        /// No fields are read from info, so both stay null here.
        /// </summary>
        protected EntityMissingCustomerIDException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
