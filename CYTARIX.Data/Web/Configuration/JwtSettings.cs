/*
 * Holds the key ID, secret, issuer and accepted audiences for JSON Web Tokens.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class JwtSettings
    {
        public string KeyId { get; set; }
        public string Secret { get; set; }
        public string Issuer { get; set; }
        public string[] Audiences { get; set; }
    }
}
