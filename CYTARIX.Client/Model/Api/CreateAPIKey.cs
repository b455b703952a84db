
/*
 * Adds an ApplicationID string to the data-layer API key creation request.
 */
namespace CYTARIX.Client.Model.Api
{
	public class CreateAPIKey : Data.Api.CreateAPIKey

    {
		public string ApplicationID
		{
			get; set;
		}
	}
}
