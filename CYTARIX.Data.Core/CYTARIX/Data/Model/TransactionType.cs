/*
 * Names a transaction kind; values 1, 2 and 4 occupy distinct bits.
 */
namespace CYTARIX.Data.Model
{
    public enum TransactionType
    {
        None = 0,
        Database = 1,
        Stripe = 2,
        BlobStorage = 4
    }
}
