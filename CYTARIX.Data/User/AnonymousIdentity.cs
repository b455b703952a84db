/*
 * Base user entity on ASP.NET Core Identity with a Guid key. It adds a type code, name, client IP,
 * soft-delete and created-date fields, and navigation lists for claims, logins, tokens and roles.
 * Id maps the base Guid.Empty to null, so a user without a key reads as null. CopyTo copies
 * property values onto another identity level by level through its type chain. Two explicit
 * operators convert to and from a ClaimsPrincipal using the name-identifier, name and email
 * claims.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Security.Claims;
using Microsoft.AspNetCore.Identity;
using Newtonsoft.Json;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.User
{
    public class AnonymousIdentity : IdentityUser<Guid>, IEntityLowerID, IEntityLowerID<Guid?>,
        IEntityName, ICreatedDate, IDeleted, IDeletedBy, IDeletedDate, IAnonymousIdentity, IForgotPassword
    {

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [JsonEncrypt]
        // Overridden for proper EF casting
        public new Guid? Id
        {
            // Reading gives null while the base holds Guid.Empty, and writing null stores
            // Guid.Empty, so callers never see an empty Guid.
            get => base.Id == System.Guid.Empty ? null : base.Id;
            set => base.Id = value ?? System.Guid.Empty;
        }

        /// <summary>
        /// Denotes if the user is Anonymous
        /// </summary>
        public short IdentityType { get; set; }

        /// <summary>
        /// The enumerator representation of the <see cref="IdentityType"/>
        /// </summary>
        [NotMapped]
        public IdentityTypes IdentityTypeEnum { get => (IdentityTypes)IdentityType; set => IdentityType = (short)value; }

        public string Name { get; set; }

        /// <summary>
        /// IP Address of the user
        /// </summary>
        public string ClientIPAddress { get; set; }

        #region Overridden Properties

        /// <summary>
        /// <see cref="IdentityUserClaim{TKey}"/>.
        /// </summary>
        /// <value>
        /// <see cref="IdentityUserClaim{TKey}"/>.
        /// </value>
        [JsonIgnore]
        public virtual IList<ApplicationUserClaim> Claims { get; set; }

        /// <summary>
        /// <see cref="IdentityUserLogin{TKey}"/>
        /// </summary>
        /// <value>
        /// <see cref="IdentityUserLogin{TKey}"/>
        /// </value>
        [JsonIgnore]
        public virtual IList<ApplicationUserLogin> Logins { get; set; }

        /// <summary>
        /// <see cref="ApplicationUserToken" />
        /// </summary>
        /// <value>
        /// <see cref="ApplicationUserToken" />
        /// </value>
        [JsonIgnore]
        public virtual IList<ApplicationUserToken> Tokens { get; set; }

        /// <summary>
        /// JsonIgnore keeps the password hash and the security stamp below out of serialized JSON.
        /// </summary>
        [JsonIgnore]
        public override string PasswordHash { get => base.PasswordHash; set => base.PasswordHash = value; }

        [JsonIgnore]
        public override string SecurityStamp { get => base.SecurityStamp; set => base.SecurityStamp = value; }

        #endregion        
        #region UserRoles


        public virtual IList<UserRole> UserRoles { get; set; }

        #endregion

        #region ICreatedDate

        public DateTime? CreatedDate { get; set; }

        #endregion
        #region IDeleted

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }

        #endregion
        #region IForgotPassword

        public string ForgotPasswordCode { get; set; }

        #endregion

        #region Local Methods

        /// <summary>
        /// Starts at the target's runtime type and climbs each base type until none is left,
        /// copying the properties declared at each level. Inherited Identity fields such as
        /// UserName and Email are copied along with this class's own fields.
        /// </summary>
        public void CopyTo(AnonymousIdentity id)
        {
            for (Type t = id.GetType(); t != null; t = t.BaseType)
            {
                CopyProperties(t, this, id);
            }
        }

        /// <summary>
        /// DeclaredOnly limits the list to properties defined directly on the given type, and names
        /// matching an exclusion are skipped regardless of case. CopyTo passes no exclusions, so
        /// every such property is copied.
        /// </summary>
        private static void CopyProperties<T>(Type type, T source, T destination, params string[] exclusions)
        {
            IEnumerable<System.Reflection.PropertyInfo> properties = type.GetProperties
                (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
                 System.Reflection.BindingFlags.DeclaredOnly).Where(p => exclusions.Any(ex => String.Compare(p.Name, ex, true) == 0) == false);
            foreach (var property in properties)
            {
                // Values are assigned as they are, so reference values such as the Claims or
                // UserRoles lists end up shared by source and destination.
                property.SetValue(destination, property.GetValue(source));
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Explicit conversion from <see cref="ClaimsPrincipal"/> to <see cref="AnonymousIdentity"/>
        /// </summary>
        /// <param name="principal"></param>
        public static explicit operator AnonymousIdentity(ClaimsPrincipal principal)
        {
            // A missing claim or an unparsable value leaves id as Guid.Empty. For example, a
            // principal with no NameIdentifier claim gives an Id of null below.
            Guid.TryParse(principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.NameIdentifier)?.Value,
                out var id);
            // Only Id, UserName and Email are filled in; every other field keeps its default
            // value.
            return new AnonymousIdentity
            {
                Id = id == Guid.Empty ? null : id,
                UserName = principal.Identity?.Name,
                Email = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Email)?.Value
            };
        }

        public static explicit operator ClaimsPrincipal(AnonymousIdentity user)
        {
            // A null Id, name or e-mail gives an empty claim value.
            var c = new List<Claim>
            {
                new(ClaimTypes.NameIdentifier, user.Id.ToString()),
                new(ClaimTypes.Name, user.UserName ?? string.Empty), new(ClaimTypes.Email, user.Email ?? string.Empty),
            };
            // The non-empty authentication type Bearer makes the resulting identity report
            // IsAuthenticated as true.
            return new ClaimsPrincipal(new ClaimsIdentity(c, "Bearer"));

        }

        #endregion
    }
}
