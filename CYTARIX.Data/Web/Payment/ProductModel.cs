/*
 * Product model with an ID and a list of images, plus explicit casts to Stripe product create and
 * update options. Each cast returns a new options object, and neither the ID nor the images are
 * copied.
 */
using System.Collections.Generic;
using Stripe;

namespace CYTARIX.Data.Web.Payment;
public class ProductModel
{
    public string Id { get; set; }

    public List<string> Images { get; set; }

    public static explicit operator ProductCreateOptions(ProductModel productModel)
    {
        return new ProductCreateOptions();
    }

    public static explicit operator ProductUpdateOptions(ProductModel productModel)
    {
        return new ProductUpdateOptions();
    }
}
