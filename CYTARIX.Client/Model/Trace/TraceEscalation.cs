/*
 * Client trace escalation: the data-layer TraceEscalation plus string IDs for itself, its trace
 * and its urgency, and the escalating user as a string.
 */
namespace CYTARIX.Client.Model.Trace
{
    public class TraceEscalation : CYTARIX.Data.Trace.TraceEscalation, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>
    {
        public string ID { get; set; }
        public string TraceID { get; set; }
        public string UrgencyID { get; set; }
        public string UserEscalating { get; set; }
    }
}
