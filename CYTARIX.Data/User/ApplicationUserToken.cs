/*
 * Authentication token row for a user. It adds a generated nullable Guid Id, a navigation to the
 * owning user and a created date to the Identity token entry.
 */
using System;
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Base;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    public class ApplicationUserToken : IdentityUserToken<Guid>, IEntityLowerID, IEntityLowerID<Guid?>, ICreatedDate
    {
        /// <summary>
        /// Key marks this Id as the entity key.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [JsonEncrypt]
        public new Guid? Id { get; set; }

        public virtual AnonymousIdentity User { get; set; }

        #region ICreatedDate    

        public DateTime? CreatedDate { get; set; }

        #endregion
    }
}
