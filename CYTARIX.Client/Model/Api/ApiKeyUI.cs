
/*
 * Display record for one API key: its key ID, its secret, and the names (not IDs) of its
 * application and environment.
 */
namespace CYTARIX.Client.Model.Api
{
    public class ApiKeyUI
    {
        public string KeyID
        {
            get;
            set;
        }

        public string Secret
        {
            get;
            set;
        }

        public string ApplicationName
        {
            get; set;
        }

        public string EnvironmentName
        {
            get; set;
        }
	}
}
