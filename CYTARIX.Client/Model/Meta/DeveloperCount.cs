/*
 * Client DeveloperCount: the data-layer DeveloperCount plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class DeveloperCount : CYTARIX.Data.Meta.DeveloperCount
    {
        public string ID { get; set; }
    }
}
