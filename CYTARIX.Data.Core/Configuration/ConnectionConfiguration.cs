/*
 * Holds the SQL Server connection text and its password apart; ConnectionString joins them through
 * the inherited SubstituteKeys, passing each value with its key name.
 */
using CYTARIX.Core.Configuration;

using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;

namespace CYTARIX.Data.Core.Configuration
{
    public class ConnectionConfiguration : BaseConfiguration
    {
        public const String ConnectionKey = "ConnectionStrings";

        /// <summary>
        /// Computed on each read, so later changes to either property show.
        /// </summary>
        public String ConnectionString => this.SubstituteKeys("SqlServerConnection", this.SqlServerConnection, "Password", this.SqlServerConnectionPassword);

        public String SqlServerConnection { get; set; }
        public String SqlServerConnectionPassword { get; set; }
        
    }
}
