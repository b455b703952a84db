using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Request body for creating an analyst account at a given analyst level.
/// </summary>
public class CreateAnalystModel : CreateUserModelBase
{
    [Required]
    [JsonEncrypt]
    public short? AnalystLevelID { get; set; }
}
