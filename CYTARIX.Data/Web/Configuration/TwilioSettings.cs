/*
 * Holds the Twilio sender phone number, account SID and auth token, under configuration key
 * SendSms.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class TwilioSettings
    {
        public const string ConfigurationKey = "SendSms";

        public string FromPhoneNumber { get; set; }
        public string AccountSid { get; set; }
        public string AuthToken { get; set; }
    }
}
