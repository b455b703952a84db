/*
 * Customer model in the GetStarted namespace; it declares no members.
 */
using Newtonsoft.Json.Linq;
using Stripe;

namespace CYTARIX.Data.Web.GetStarted;
public class CustomerModel
{   
}
