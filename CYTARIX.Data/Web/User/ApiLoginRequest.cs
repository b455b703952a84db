using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Configuration;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Sign-in of a profiler with its API key and secret instead of a user's credentials.
/// </summary>
public class ApiLoginRequest : IApiKeyConfiguration
{
    [Required]
    [JsonEncrypt]
    public string KeyID { get; set; }

    [Required]
    public string Secret { get; set; }
}
