/*
 * Client trace file model: the data-layer TraceFile plus string keys and navigations to its
 * profiler, API key, customer, machine, blob container, default urgency and owner identity, and
 * creator and deleter IDs. BlobWeekString formats ContainerWeek from the linked BlobContainer
 * object rather than from BlobContainerID. If only the ID has been filled in and the navigation
 * was not loaded, the string comes back null.
 */
using System;

using Profilers = CYTARIX.Client.Model.Profiler;
using Api = CYTARIX.Client.Model.Api;
using Customers = CYTARIX.Client.Model.Customers;
using Environments = CYTARIX.Client.Model.Environments;
using User = CYTARIX.Client.Model.User;

namespace CYTARIX.Client.Model.Trace
{
    public class TraceFile : CYTARIX.Data.Trace.TraceFile
    {
        public string ID { get; set; }

        public string ProfilerID { get; set; }
        public Profilers.Profiler Profiler { get; set; }

        public string ApiKeyID { get; set; }
        public Api.ApiKey ApiKey { get; set; }

        public string CustomerID { get; set; }
        public Customers.Customer Customer { get; set; }

        public string MachineID { get; set; }
        public Environments.Machine Machine { get; set; }

        public string BlobContainerID { get; set; }
        public BlobContainer BlobContainer { get; set; }

        public string DefaultUrgencyID { get; set; }
        public Urgency DefaultUrgency { get; set; }

        public string OwnerID { get; set; }
        public User.AnonymousIdentity Owner { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }

        /// <summary>
        /// String representation of the Blob Container week.
        /// </summary>
        public string BlobWeekString
        {
            get
            {
                // Null when BlobContainer is null. Otherwise it is a four-digit year, two-digit
                // month and two-digit day joined by hyphens.
                return this.BlobContainer?.ContainerWeek.ToString("yyyy-MM-dd");
            }
        }
    }
}
