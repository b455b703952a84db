using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace CYTARIX.Api.Core.Authentication;

/// <summary>
/// User manager for one identity type, working through that type's <see cref="CYTARIXUserStore{TIdentityUser}"/>.
/// </summary>
public class CYTARIXUserManager<TIdentityUser>(
    CYTARIXUserStore<TIdentityUser> store,
    IOptions<IdentityOptions> optionsAccessor,
    IPasswordHasher<TIdentityUser> passwordHasher,
    IEnumerable<IUserValidator<TIdentityUser>> userValidators,
    IEnumerable<IPasswordValidator<TIdentityUser>> passwordValidators,
    ILookupNormalizer keyNormalizer,
    IdentityErrorDescriber errors,
    IServiceProvider services,
    ILogger<UserManager<TIdentityUser>> logger) :
    UserManager<TIdentityUser>(store, optionsAccessor, passwordHasher, userValidators, passwordValidators, keyNormalizer, errors, services, logger)
    where TIdentityUser : IdentityUser<Guid>
{
}
