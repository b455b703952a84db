/*
 * Client ContactHelp: the data-layer ContactHelp plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class ContactHelp : CYTARIX.Data.Meta.ContactHelp
    {
        public string ID { get; set; }
    }
}
