namespace CYTARIX.Data.Context
{
    using System;
    using CYTARIX.Data.Core.Extensions;
    using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Bravarel.Data;
    using Bravarel.Data.Analysis;
    using Bravarel.Data.API;
    using Bravarel.Data.API.Analysis;
    using Bravarel.Data.Customers;
    using Bravarel.Data.Products;
    using Bravarel.Data.Shops;
    using Bravarel.Data.User;

    public partial class CytarixContext
        : IdentityDbContext<UserIdentity, ApplicationRole, Guid, ApplicationUserClaim, UserRole, ApplicationUserLogin, ApplicationRoleClaim, ApplicationUserToken>
    {

    }
}
