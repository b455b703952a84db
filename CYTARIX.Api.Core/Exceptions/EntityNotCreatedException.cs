using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown if a <see cref="IEntityLowerID"/> is not created
/// </summary>
/// <typeparam name="TEntity">The target <see cref="IEntityLowerID"/> type</typeparam>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, log: true)]
public class EntityNotCreatedException<TEntity> : ApiException where TEntity : class
{
    /// <summary>
    /// The default custom exception message
    /// </summary>
    public static string DefaultMessage = "Entity " + typeof(TEntity).Name + " with error: {1}";


    /// <summary>
    /// The type name is baked in when the generic type is first used, so each closed type has its
    /// own string; the {1} slot takes the first identity error.
    /// </summary>
    public static string DefaultNameMessage = "Entity " + typeof(TEntity).Name + " with error: {1}";

    /// <summary>
    /// The target type to generate exception for
    /// </summary>
    public readonly System.Type EntityType;

    /// <summary>
    /// Name of the user or record whose creation failed, as passed by the caller.
    /// </summary>
    public readonly string UserName;

    /// <summary>
    /// The full result is kept so every error can be inspected, while the message shows only the
    /// first description.
    /// </summary>
    public readonly IdentityResult IdentityResult;

    /// <summary>
    /// An exception raised when an entity is not created.
    /// </summary>
    public EntityNotCreatedException(IdentityResult identityResult, string name)
        : base(string.Format(DefaultNameMessage, name, string.Join(", ",
            new[] { identityResult.Errors.Select(e => e.Description).FirstOrDefault() })))
    {
        // Set per instance because the field is readonly and has no initializer.
        EntityType = typeof(TEntity);
        UserName = name;
        IdentityResult = identityResult;
    }

    /// <summary>
    /// An exception raised when an entity is not created.
    /// </summary>
    /// <param name="exception">inner exception</param>
    public EntityNotCreatedException(IdentityResult identityResult, string name, Exception exception)
        : base(string.Format(DefaultNameMessage, name, string.Join(", ",
            new[] { identityResult.Errors.Select(e => e.Description).FirstOrDefault() })), exception)
    {
        // Same assignments as the two-argument constructor, so both overloads expose identical
        // fields.
        EntityType = typeof(TEntity);
        UserName = name;
        IdentityResult = identityResult;
    }
}
