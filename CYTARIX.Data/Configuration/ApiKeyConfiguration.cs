/*
 * Holds API key credentials together with a profiler ID and environment, so one object satisfies
 * both the key and trace-request configuration contracts.
 */
using System;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Profiler;

namespace CYTARIX.Data.Configuration
{
    public class ApiKeyConfiguration : IApiKeyConfiguration, ITraceRequestConfiguration
    {
        public Guid ProfilerID { get; set; }
        public string Environment { get; set; }
        [JsonEncrypt]
        public string KeyID { get; set; }
        public string Secret { get; set; }
    }
}
