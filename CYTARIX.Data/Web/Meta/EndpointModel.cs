/*
 * Describes an API endpoint by its HTTP method and URL.
 */
using System.Net.Http;

namespace CYTARIX.Data.Web.Meta;
public class EndpointModel
{
    public HttpMethod Method { get; set; }

    public string Url { get; set; }
}
