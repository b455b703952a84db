/*
 * Developer user that extends the customer-linked user identity with the ID of its creator.
 */
using System;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    public class DeveloperIdentity : UserIdentity, ICustomerID, ICreated, ICreatedBy, ICreatedDate
    {
        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
    }
}
