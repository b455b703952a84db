using System;
using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Api;

/// <summary>
/// The hashed session secret of an API key, keyed by that key; a DeletedDate ends it.
/// </summary>
public class ApiSession : IDeletedDate
{
    [Key]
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
