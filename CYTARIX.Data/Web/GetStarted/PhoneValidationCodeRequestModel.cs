/*
 * Request for a phone validation code; the phone number is required.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace CYTARIX.Data.Web.GetStarted;
public class PhoneValidationCodeRequestModel
{
    [Required] public string PhoneNumber { get; set; }
}
