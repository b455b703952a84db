/*
 * Anonymous user creation request carrying only the required client IP address.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.User;
public class CreateAnonymousModel
{
    [Required] public string ClientIpAddress { get; set; }
}
