/*
 * Extends the SendGrid client options with a sender address and a Disabled flag, under
 * configuration key SendEmail.
 */
using SendGrid;

namespace CYTARIX.Data.Web.Configuration
{
    public class SendGridSettings : SendGridClientOptions
    {
        public const string ConfigurationKey = "SendEmail";

        public string FromAddress { get; set; }

        public bool Disabled { get; set; }
    }
}
