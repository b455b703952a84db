/*
 * Client Urgency: the data-layer Urgency plus a string ID.
 */
namespace CYTARIX.Client.Model.Trace
{
    public class Urgency : CYTARIX.Data.Trace.Urgency, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>
    {
        public string ID { get; set; }
    }
}
