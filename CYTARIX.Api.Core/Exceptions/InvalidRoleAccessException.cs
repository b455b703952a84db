/*
 * Reports a user acting without a needed role, keeping the user ID, the roles held and the roles
 * required as comma-joined text.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "User does not have required role.", log: true)]
public class InvalidRoleAccessException : ApiException
{
    public static string DefaultMessage = "User ID {0} with roles {1} attempted action requiring role {2}.";
    public readonly Guid UserID; public readonly string? Roles; public readonly string? RequiredRole;

    /// <summary>
    /// Lists are joined with commas and no spaces: roles ["Admin","Viewer"] and required ["Owner"]
    /// give "...with roles Admin,Viewer attempted action requiring role Owner.".
    /// </summary>
    public InvalidRoleAccessException(Guid userID, IEnumerable<string> roles, string[] requiredRoles) :
        base(string.Format(DefaultMessage, userID, string.Join(',', roles), string.Join(',', requiredRoles)))
    {
        UserID = userID;
        // roles is joined twice, once for the message and once here, so it must yield the same
        // items on each pass; a null roles throws ArgumentNullException from string.Join.
        Roles = string.Join(',', roles);
        RequiredRole = string.Join(',', requiredRoles);
    }
    public InvalidRoleAccessException(Guid userID, IEnumerable<string> roles, string requiredRole) : 
        base(string.Format(DefaultMessage, userID, string.Join(',', roles), requiredRole))
    {
        UserID = userID;
        Roles = string.Join(',', roles);
        RequiredRole = requiredRole;
    }

    protected InvalidRoleAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
