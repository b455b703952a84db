/*
 * Application role on ASP.NET Core Identity with a Guid key that reads as null while unset. Each
 * constructor stamps a new concurrency value, and setting Name also sets a lowercased
 * NormalizedName.
 */
using JetBrains.Annotations;
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYTARIX.Data.User
{
    public class ApplicationRole : IdentityRole<Guid>, IEntityLowerID, IEntityLowerID<Guid?>
    {
        [UsedImplicitly]
        public ApplicationRole()
        {
            // Each new role gets a fresh random concurrency stamp, including one made by the
            // roleName constructor, which chains here first.
            ConcurrencyStamp = Guid.NewGuid().ToString();
        }

        public ApplicationRole(string roleName) : this()
        {
            Name = roleName;
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [JsonEncrypt]
        // Overridden for proper EF casting
        public new Guid? Id
        {
            // Maps the base Guid.Empty to null when read, and stores Guid.Empty when set to null.
            get => base.Id == System.Guid.Empty ? null : base.Id;
            set => base.Id = value ?? System.Guid.Empty;
        }

        public string Name
        {
            get => base.Name;
            set
            {
                base.Name = value;
                // For example, "CustomerAdmin" gives "customeradmin". The name must not be null,
                // because ToLower is called on it.
                NormalizedName = value.ToLower();
            }
        }
    }
}
