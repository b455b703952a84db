using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Customers;

/// <summary>
/// A kind of help an enterprise contact can ask for.
/// </summary>
public class EnterpriseHelp : IInt16EntityID
{
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [JsonEncrypt]
    public short? ID { get; set; }

    public string Help { get; set; }
}
