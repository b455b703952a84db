/*
 * A transaction reports which TransactionType it handles and rolls back asynchronously.
 */
using Microsoft.EntityFrameworkCore;
using CYTARIX.Data.Model;

namespace CYTARIX.Data.Core
{

    public interface ISimpleTransaction
    {
        bool Handles(TransactionType transactionType);
        Task Rollback();
    }
}
