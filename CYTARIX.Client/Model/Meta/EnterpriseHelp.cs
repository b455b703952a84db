/*
 * Client EnterpriseHelp: the data-layer EnterpriseHelp plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class EnterpriseHelp : CYTARIX.Data.Customers.EnterpriseHelp
    {
        public string ID { get; set; }
    }
}
