/*
 * Subscription settings that explicit casts turn into Stripe create or update options. The
 * constructor sets automatic charging and USD. The other properties have private setters, so only
 * code inside this class can set them. Both casts require SubscriptionItem and send it as the
 * subscription's only item.
 */
using Stripe;
using System;
using System.Collections.Generic;

namespace CYTARIX.Data.Web.Payment;
public class SubscriptionModel
{
    public SubscriptionModel()
    {
        CollectionMethod = "charge_automatically";
        Currency = "USD";
    }

    public DateTime? StartDate { get; private set; }
    public string Currency { get; private set; }
    public string CollectionMethod { get; private set; }

    public string PaymentID { get; private set; }

    public string ServiceDescription { get; private set; }

    public SubscriptionItemOptions SubscriptionItem { get; private set; }

    public static explicit operator SubscriptionCreateOptions(SubscriptionModel model)
    {
        // StartDate becomes the billing cycle anchor; a null StartDate leaves the anchor unset.
        var result = new SubscriptionCreateOptions
        {
            BillingCycleAnchor = model.StartDate,
            BackdateStartDate = DateTime.MinValue,
            CollectionMethod = model.CollectionMethod,
            Currency = model.Currency,
            DefaultPaymentMethod = model.PaymentID,
            Description = model.ServiceDescription
        };

        // A null item throws InvalidOperationException, so this cast never returns options without
        // items; with an item set, Items holds exactly one entry.
        result.Items = model.SubscriptionItem != null
            ? new List<SubscriptionItemOptions> { model.SubscriptionItem }
            : throw new System.InvalidOperationException("SubscriptionItem cannot be null.");

        return result;
    }

    public static explicit operator SubscriptionUpdateOptions(SubscriptionModel model)
    {
        // Keeps the subscription's existing billing cycle anchor. Currency is not sent on update.
        var result = new SubscriptionUpdateOptions
        {
            BillingCycleAnchor = new SubscriptionBillingCycleAnchorOptions { Type = SubscriptionBillingCycleAnchor.Unchanged.Value },
            CollectionMethod = model.CollectionMethod,
            DefaultPaymentMethod = model.PaymentID,
            Description = model.ServiceDescription
        };

        // Same check as the create cast: a missing item throws instead of building an update with
        // no items.
        result.Items = model.SubscriptionItem != null
            ? new List<SubscriptionItemOptions> { model.SubscriptionItem }
            : throw new System.InvalidOperationException("SubscriptionItem cannot be null.");

        return result;
    }
}
