using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Api;

/// <summary>
/// One hashed session secret of an API key, which may have many; a DeletedDate ends it.
/// </summary>
public class ApiSession : IEntityID, IDeletedDate
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [JsonEncrypt]
    public Guid? ID { get; set; }

    [JsonEncrypt]
    public Guid? ApiKeyID { get; set; }
    public ApiKey ApiKey { get; set; }

    public string Secret { get; set; }

    /// <summary>
    /// Salt and iteration count used to hash Secret.
    /// </summary>
    public byte[] Salt { get; set; }
    public int Iterations { get; set; }

    public DateTime? DeletedDate { get; set; }
}
