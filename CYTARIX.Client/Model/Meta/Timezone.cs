namespace CYTARIX.Client.Model.Meta
{
    /// <summary>
    /// Client Timezone: the data-layer Timezone plus a string ID.
    /// </summary>
    public class Timezone : CYTARIX.Data.Meta.Timezone
    {
        public string ID { get; set; }
    }
}
