/*
 * Sales user built on the base identity, adding a creator ID and a manager link.
 */
using CYTARIX.Data.Base;
using System;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    public class SalesIdentity : AnonymousIdentity, ICreated, ICreatedBy, ICreatedDate, IForgotPassword
    {
        // User.Id
        [JsonEncrypt]
        public Guid? ManagerID { get; set; }
        /// <summary>
        /// Manager refers to another SalesIdentity through ManagerID, which forms a
        /// self-referencing chain.
        /// </summary>
        public SalesIdentity Manager { get; set; }
        public bool? IsManager { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }


    }
}
