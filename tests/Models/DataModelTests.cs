/*
 * Checks user identity and payment-card models: stored lists stay as set, an anonymous identity
 * converts to a ClaimsPrincipal that carries its name, and card details fail validation on an
 * expiry year out of range.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using CYTARIX.Data.Customers;
using CYTARIX.Data.User;
using CYTARIX.Data.Web.GetStarted;
using Xunit;

namespace CYTARIX.Tests.Models;

public class DataModelTests
{
    [Fact]
    public void IdentitiesKeepWhatIsStoredAndConvert()
    {
        var user = new UserIdentity { ContactPriority = new List<ContactMethod>(), ContactTimes = new List<ContactStartEndTimes>() };
        Assert.Empty(user.ContactPriority);
        Assert.Empty(user.ContactTimes);

        var principal = (ClaimsPrincipal)new AnonymousIdentity { UserName = "guest" };
        Assert.Equal("guest", principal.Identity.Name);

        var analyst = new AnalystIdentity();
        ((AnonymousIdentity)analyst).ForgotPasswordCode = "123456";
        Assert.Equal("123456", analyst.ForgotPasswordCode);
    }

    [Fact]
    public void CardDetailsValidateTheirExpiry()
    {
        // Every field but the five-digit year is valid, so exactly one result is expected, naming
        // only ExpirationYear; passing true checks all properties, not only required ones.
        var card = new IssueDetailsModel { NameOnCard = "Ann", CardNumber = "4242424242424242", ExpirationMonth = 12, ExpirationYear = 20300, SecurityCode = "123" };
        var results = new List<ValidationResult>();
        Assert.False(Validator.TryValidateObject(card, new ValidationContext(card), results, true));
        Assert.Equal(nameof(IssueDetailsModel.ExpirationYear), Assert.Single(Assert.Single(results).MemberNames));
    }
}
