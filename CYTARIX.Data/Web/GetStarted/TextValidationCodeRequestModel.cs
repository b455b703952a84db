/*
 * Request for a text validation code; the text number is required.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace CYTARIX.Data.Web.GetStarted;
public class TextValidationCodeRequestModel
{
    [Required] public string TextNumber { get; set; }
}
