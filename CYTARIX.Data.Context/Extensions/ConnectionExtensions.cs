/*
 * Finds the SqlTransaction that is active on a SqlConnection by reading non-public members through
 * reflection. It follows SqlConnection.InnerConnection, then that object's CurrentTransaction,
 * then the transaction's Parent.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using System.Reflection;

namespace CYTARIX.Data.Context.Extensions
{
    public static class ConnectionExtensions
    {
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// The property lookup happens once for the type and is reused by every call.
        /// </summary>
        private static readonly PropertyInfo ConnectionInfo = typeof(SqlConnection).GetProperty("InnerConnection", BindingFlags.Instance | BindingFlags.NonPublic)!;
#pragma warning restore IDE1006 // Naming Styles

        /// <summary>
        /// Gets a SqlTransaction from the underlying connection.
        /// </summary>
        public static SqlTransaction GetTransaction(this IDbConnection connection)
        {
            // The connection must actually be a SqlConnection, or reflection throws a
            // TargetException.
            var innerConnection = ConnectionInfo.GetValue(connection, null)!;

            // This property is looked up on the inner object's runtime type on every call and is
            // not cached.
            var currentTransactionInfo = innerConnection.GetType().GetProperty("CurrentTransaction", BindingFlags.Instance | BindingFlags.NonPublic);

            var currentTransaction = currentTransactionInfo!.GetValue(innerConnection, null);
            if (currentTransaction == null)
            {
                // No current transaction gives null despite the non-nullable return type, so
                // callers must check for null.
                return null!;
            }

            var parentInfo = currentTransaction.GetType().GetProperty("Parent", BindingFlags.Instance | BindingFlags.NonPublic)!;

            var parent = parentInfo.GetValue(currentTransaction, null)!;

            return (SqlTransaction)parent;
        }
    }
}
