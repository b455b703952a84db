/*
 * Holds feature flags for chat and maps, launch and beta-expiry dates, and a coupon code.
 */
using System;

namespace CYTARIX.Data.Web.Configuration
{
    public class FeaturesSettings
    {
        public bool Chat { get; set; }
        public bool? GoogleMap { get; set; }
        public DateTime? LaunchDate { get; set; }
        public DateTime? BetaExpiration { get; set; }
        public string CouponCode { get; set; }
    }
}
