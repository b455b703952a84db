/*
 * Holds the list of role names read from configuration.
 */
namespace CYTARIX.Data.Web.Configuration;
public class AllRolesSettings
{
    public string[] Roles { get; set; }
}
