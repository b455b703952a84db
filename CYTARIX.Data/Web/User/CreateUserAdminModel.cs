/*
 * Admin-side user creation request: the shared base plus phone number, text number, customer ID
 * and roles. It is built empty, from a customer ID alone, or from a CreateUserModel whose flags
 * choose the roles.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.User;

public class CreateUserAdminModel : CreateUserModelBase
{
    /// <summary>
    /// Chains to the customer ID constructor, leaving CustomerID null.
    /// </summary>
    public CreateUserAdminModel() : this(null)
    {
    }

    public CreateUserAdminModel(Guid? customerID)
    {
        CustomerID = customerID;
    }

    /// <summary>
    /// Always sets email authentication. The developer flag gives Customer and Developer. The
    /// plan-administrator flag gives Customer, CustomerPlanAdmin and Developer, and because it is
    /// checked second it overrides the developer roles when both flags are true. With neither flag
    /// set, Roles stays null, so [Required] validation rejects the model.
    /// </summary>
    public CreateUserAdminModel(CreateUserModel createUserModel, Guid customerID)
    {
        Name = createUserModel.Name;
        Email = createUserModel.Email;
        PhoneNumber = createUserModel.PhoneNumber;
        TextNumber = createUserModel.TextNumber;
        AuthenticationType = AuthenticationType.Email;
        CustomerID = customerID;
        ClientIPAddress = createUserModel.ClientIPAddress;

        if ((createUserModel.IsDeveloper ?? false) == true)
            Roles = new[] { nameof(CYTARIX.Data.User.Roles.Customer), nameof(CYTARIX.Data.User.Roles.Developer) };

        if ((createUserModel.IsPlanAdministrator ?? false) == true)
            Roles = new[]
            {
                nameof(CYTARIX.Data.User.Roles.Customer), nameof(CYTARIX.Data.User.Roles.CustomerPlanAdmin),
                nameof(CYTARIX.Data.User.Roles.Developer)
            };
    }

    [Required] public string PhoneNumber { get; set; }
    [Required] public string TextNumber { get; set; }
    [Required] public Guid? CustomerID { get; set; }

    [Required] public string[] Roles { get; set; }
}
