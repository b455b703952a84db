/*
 * Carries test settings (a database name and two switches) where every property is nullable.
 */
using CYTARIX.Core.Configuration;

using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;

namespace CYTARIX.Data.Core.Configuration
{
    public class TestConfiguration : BaseConfiguration
    {
        public string? Database { get; set; }
        public Boolean? UseInMemory { get; set; }
        public Boolean? RebuildOnStart { get; set; }
    }
}
