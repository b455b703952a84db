/*
 * Flags reporting which contact settings an update changed and whether the email, phone and text
 * contacts are confirmed.
 */
namespace CYTARIX.Data.Web.User;
public class UpdateContactSettingsResponseModel
{
    public bool EmailUpdated { get; set; }
    public bool EmailConfirmed { get; set; }

    public bool PhoneUpdated { get; set; }
    public bool PhoneNumberConfirmed { get; set; }

    public bool TextNumberUpdated { get; set; }
    public bool TextNumberConfirmed { get; set; }

    public bool ContactPrioritiesUpdated { get; set; }

    public bool TimezoneUpdated { get; set; }

    /// <summary>
    /// Sets all eight flags to false, so each one reads true only when it is set after
    /// construction.
    /// </summary>
    public UpdateContactSettingsResponseModel()
    {
        EmailUpdated = false;
        TextNumberUpdated = false;
        PhoneUpdated = false;
        EmailConfirmed = false;
        PhoneNumberConfirmed = false;
        TextNumberConfirmed = false;
        ContactPrioritiesUpdated = false;
        TimezoneUpdated = false;
    }
}
