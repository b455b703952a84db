/*
 * Holds a customer user's account of a problem: a summary, its reproducibility, frequency and
 * periodicity, a default urgency, and links to source control and Application Insights. It is
 * owned by a customer and the reporting user, and carries creation, update and soft-deletion
 * stamps.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Meta;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Incidents
{
    /// <summary>
    /// A user's description of a problem: how it shows, how often, and where its code lives.
    /// </summary>
    public class ProblemDescription : IEntityID, ICustomerID, ICreated, IUpdated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public Customer Customer { get; set; }

        /// <summary>
        /// The user who reported the problem.
        /// </summary>
        [JsonEncrypt]
        public Guid? UserID { get; set; }
        /// <summary>
        /// UserID points at an AnonymousIdentity through this navigation.
        /// </summary>
        public AnonymousIdentity User { get; set; }

        public string Summary { get; set; }

        /// <summary>
        /// Lookup keys such as this one and DefaultUrgencyID are shorts, but they are still
        /// encrypted in JSON like the Guid keys.
        /// </summary>
        [JsonEncrypt]
        public short? ReproducibilityID { get; set; }
        public Reproducibility Reproducibility { get; set; }

        /// <summary>
        /// Frequency and Periodicity are not nullable, so an unset value reads as 0 rather than
        /// null, unlike the nullable fields around them.
        /// </summary>
        public int Frequency { get; set; }

        public int Periodicity { get; set; }

        public bool? MultipleIssues { get; set; }

        [JsonEncrypt]
        public short? DefaultUrgencyID { get; set; }
        public Urgency DefaultUrgency { get; set; }

        public string SourceControlUrl { get; set; }

        public string MainBranch { get; set; }

        public string ApplicationInsightsUrl { get; set; }

        /// <summary>
        /// Being a nullable bool, consent has three states: given, refused, or not yet answered.
        /// </summary>
        public bool? JumpStartGuideConsent { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? UpdatedByID { get; set; }
        public DateTime? UpdatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
