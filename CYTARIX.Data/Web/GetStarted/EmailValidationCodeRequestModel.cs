/*
 * Request for an email validation code; Newtonsoft maps the required address to the key "email".
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class EmailValidationCodeRequestModel
{
    [Required]
    [JsonProperty("email")]
    public string Email { get; set; }
}
