/*
 * Defines an urgency level keyed by a 16-bit ID that the database generates, with a priority, an
 * SLA window in hours and an optional escalation cost.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Trace
{
    public class Urgency : IInt16EntityID
    {
        #region IEntityID

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Int16? ID { get; set; }

        #endregion

        public int Priority { get; set; }

        public int SLAHours { get; set; }

        /// <summary>
        /// Precision(8,2) allows 8 digits with 2 after the point, so the largest cost is 999999.99.
        /// </summary>
        [Precision(8,2)]
        public decimal? EscalationCost { get; set; }
    }
}
