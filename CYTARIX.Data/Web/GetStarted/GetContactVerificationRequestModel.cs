/*
 * Names the product, price and UpTo value for contact verification; none is required.
 */
namespace CYTARIX.Data.Web.GetStarted;
public class GetContactVerificationRequestModel
{
    public string ProductId { get; set; }
    public string PriceId { get; set; }

    public int? UpTo { get; set; }
}
