using System;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Request body for creating a sales account, optionally under a manager.
/// </summary>
public class CreateSalesModel : CreateUserModelBase
{
    [JsonEncrypt]
    public Guid? ManagerID { get; set; }
}
