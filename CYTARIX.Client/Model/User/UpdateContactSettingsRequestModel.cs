
/*
 * Contact settings update request that adds a TimezoneID string.
 */
namespace CYTARIX.Client.Model.User
{
    public class UpdateContactSettingsRequestModel : CYTARIX.Data.Web.User.UpdateContactSettingsRequestModel
    {
        public string TimezoneID { get; set; }
    }
}
