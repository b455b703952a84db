namespace CYTARIX.Data.Account;

/// <summary>
/// The billing portal flow to open; sent to the server by member name.
/// </summary>
public enum FlowType
{
    PaymentMethodUpdate,
    SubscriptionCancel,
    SubscriptionUpdate,
    SubscriptionUpdateConfirm
}
