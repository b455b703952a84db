/*
 * Pairs a public and an enterprise contact detail from configuration.
 */
namespace CYTARIX.Data.Web.Configuration;
public class ContactDetailsSettings
{
    public ContactDetail Public { get; set; }
    public ContactDetail Enterprise { get; set; }
}
