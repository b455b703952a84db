/*
 * External login row for a user. It adds a generated nullable Guid Id, a navigation to the owning
 * user and a created date to the Identity login entry.
 */
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    public class ApplicationUserLogin : IdentityUserLogin<Guid>, IEntityLowerID, IEntityLowerID<Guid?>,
        ICreatedDate
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public new Guid? Id { get; set; }

        public virtual AnonymousIdentity User { get; set; }

        #region ICreatedDate

        public DateTime? CreatedDate { get; set; }

        #endregion
    }
}
