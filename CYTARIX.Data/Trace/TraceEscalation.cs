/*
 * Records one escalation of a trace file to an urgency level. TraceID links to the trace and
 * UrgencyID to the Urgency row, along with who escalated it and when. Entity Framework generates
 * ID on insert, and the key fields carry JsonEncrypt.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Trace
{
    public class TraceEscalation : IEntityID, ICreated, ICreatedBy, ICreatedDate
    {
        #region IEntityID

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        #endregion
        #region Overridden Fields

        [JsonEncrypt]
        public Guid? TraceID { get; set; }
        public TraceFile TraceFile { get; set; }

        [JsonEncrypt]
        public Int16? UrgencyID { get; set; }
        public Urgency Urgency { get; set; }

        #endregion

        #region ICreatedDate

        /// <summary>
        /// EscalationDate and CreatedDate are separate columns, and nothing in this class keeps
        /// them equal.
        /// </summary>
        public DateTime? EscalationDate { get; set; }

        #endregion

        #region ICreatedBy

        /// <summary>
        /// Person who escalated the file (can be null if escalated by system) (ProfilerLowerID)
        /// </summary>
        [JsonEncrypt]
        public Guid? UserEscalating { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }

        #endregion

        #region ICreatedDate

        public DateTime? CreatedDate { get; set; }

        #endregion
    }
}
