/*
 * User creation request with required phone and text numbers. The developer and plan-administrator
 * flags are nullable, so omitting either one fails validation.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.User;

public class CreateUserModel : CreateUserModelBase
{
    [Required] public string PhoneNumber { get; set; }
    [Required] public string TextNumber { get; set; }

    [Required] public bool? IsPlanAdministrator { get; set; }
    [Required] public bool? IsDeveloper { get; set; }
}
