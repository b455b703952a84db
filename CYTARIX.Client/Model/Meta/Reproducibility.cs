/*
 * Client Reproducibility: the data-layer Reproducibility plus a string ID.
 */
namespace CYTARIX.Client.Model.Meta
{
    public class Reproducibility : CYTARIX.Data.Meta.Reproducibility
    {
        public string ID { get; set; }
    }
}
