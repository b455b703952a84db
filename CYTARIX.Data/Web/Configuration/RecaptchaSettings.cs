/*
 * Groups the Google reCAPTCHA site key and site secret under a nested Google section.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class RecaptchaSettings
    {
        public GoogleRecaptchaSettings Google { get; set; }

        public class GoogleRecaptchaSettings
        {
            public string SiteKey { get; set; }
            public string SiteSecret { get; set; }
        }
    }
}
