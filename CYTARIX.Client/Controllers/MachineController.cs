/*
 * Typed client for machine records: it declares no operations of its own, so all of them come from
 * AuthCRUDLApiController<Machine>, and the constructor only passes its injected services on to
 * that base.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model.Environments;
using CYTARIX.Client.Registration;

namespace CYTARIX.Client.Controllers
{
    public class MachineController : AuthCRUDLApiController<Machine>
    {
        public MachineController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }
    }
}
