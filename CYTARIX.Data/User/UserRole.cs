/*
 * Links a user to a role. It extends the Identity user-role pair with a generated Guid Id,
 * navigations to the user and the role, and creator and creation-date fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Base;
using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    /// <summary>
    ///     Represents the link between a user and a role.
    /// </summary>
    public class UserRole : IdentityUserRole<Guid>, IEntityLowerID, IEntityLowerID<Guid?>,
        IUserLowerID, ICreated, ICreatedBy, ICreatedDate
    {

        #region IEntityLowerID

        /// <summary>
        /// This Id is its own column, separate from the UserId and RoleId pair inherited from
        /// IdentityUserRole.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public new Guid? Id { get; set; }

        #endregion
        #region IUserLowerID

        /// <summary>
        /// Navigation for the inherited UserId.
        /// </summary>
        public AnonymousIdentity User { get; set; }

        #endregion
        #region Overridden Properties

        /// <summary>
        /// Navigation for the inherited RoleId.
        /// </summary>
        public ApplicationRole Role { get; set; }

        #endregion
        #region ICreatedBy

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }

        #endregion
        #region ICreatedDate
        public DateTime? CreatedDate { get; set; }
        #endregion
    }
}
