/*
 * Client ContactStatus: the data-layer ContactStatus plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class ContactStatus : CYTARIX.Data.Meta.ContactStatus
    {
        public string ID { get; set; }
    }
}
