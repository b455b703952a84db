using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Api;
using CYTARIX.Data.Base;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Environments;
using CYTARIX.Data.Profiler;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// Represents meta data about trace files
    /// </summary>
    public class TraceFile : IEntityID, ICreateTraceFile, ICustomerID, ICreatedDate, IDeleted
    {
        #region IEntityID

        /// <summary>
        /// Metadata for an uploaded trace file. The file itself lives in the linked weekly blob
        /// container.
        /// </summary>
        [JsonEncrypt]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? ID { get; set; }

        #endregion
        #region ProfilerID

        [JsonEncrypt]
        public Guid ProfilerID { get; set; }
        /// <summary>
        /// ProfilerID and ApiKeyID are not nullable, so every trace file must have both.
        /// </summary>
        public Profiler.Profiler Profiler { get; set; }

        #endregion
        #region ApiKeyID

        [JsonEncrypt]
        public Guid ApiKeyID { get; set; }
        public ApiKey ApiKey { get; set; }

        #endregion
        #region MachineID

        [JsonEncrypt]
        public Guid? MachineID { get; set; }
        public Machine Machine { get; set; }

        #endregion
        #region CustomerID

        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public Customer Customer { get; set; }

        #endregion
        #region BlobContainerID

        /// <summary>
        /// Required link to the weekly container that holds the file's blob.
        /// </summary>
        [JsonEncrypt]
        public Guid BlobContainerID { get; set; }

        // Corresponding Database Blob Container row
        public BlobContainer BlobContainer { get; set; }

        #endregion
        #region StartTime

        /// <summary>
        /// Starting CapturedAt date for the trace file
        /// </summary>
        public DateTime StartTime { get; set; }

        #endregion
        #region EndTime

        /// <summary>
        /// Ending CapturedAt date for the trace file
        /// </summary>
        public DateTime? EndTime { get; set; }

        #endregion
        #region FileType

        /// <summary>
        /// File type of the captured file in .TRC, .TRE, or .XEL
        /// </summary>
        public TraceFileType FileType { get; set; }

        #endregion
        #region Status

        /// <summary>
        /// Current status of the TraceFile (Not uploaded, uploaded, etc)
        /// </summary>
        public TraceFileStatus Status { get; set; }

        #endregion
        #region FileName

        /// <summary>
        /// Filename of the captured trace file
        /// </summary>
        public string FileName { get; set; }

        #endregion
        #region TriggerID

        /// <summary>
        /// <see cref="TraceTriggerType"/>
        /// </summary>
        public TraceTriggerType TriggerType { get; set; }

        /// <summary>
        /// If value was called as condition -- if value > value threshold
        /// be sure to only add to extended properties if condition is
        /// is met!
        /// </summary>
        public decimal? TriggerAverageValue { get; set; }

        /// <summary>
        /// Any high value trigger data stored as a string representation
        /// extended properties
        /// This will have key - value style values
        /// KEY~VALUE|KEY~VALUE|KEY~VALUE etc..
        /// </summary>
        public string TriggerValues { get; set; }

        #endregion
        #region DefaultUrgencyID

        /// <summary>
        /// Default urgency to filter on (Urgency =/> DefaultUrgencyID)
        /// </summary>
        [JsonEncrypt]
        public short DefaultUrgencyID { get; set; }
        /// <summary>
        /// Related <see cref="Urgency"/> entry
        /// </summary>
        public Urgency DefaultUrgency { get; set; }

        #endregion
        #region OwnerID

        /// <summary>
        /// Person this trace is linked to (null assumes correct customer is being used)
        /// </summary>
        [JsonEncrypt]
        public Guid? OwnerID { get; set; }
        /// <summary>
        /// Owner is optional; when it is null, the trace belongs to the customer as a whole.
        /// </summary>
        public AnonymousIdentity Owner { get; set; }

        #endregion
        #region ICreatedBy

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }

        #endregion
        #region ICreatedDate

        public DateTime? CreatedDate { get; set; }

        #endregion
        #region IDeleted

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }

        #endregion
    }
}
