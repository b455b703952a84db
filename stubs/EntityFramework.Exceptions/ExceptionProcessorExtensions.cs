// Stands in for EntityFramework.Exceptions.SqlServer: a small replacement for the SQL Server exception processor of a library not available here.
using EntityFramework.Exceptions.Common;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace EntityFramework.Exceptions.SqlServer
{
    public static class ExceptionProcessorExtensions
    {
        private static readonly ExceptionProcessorInterceptor Interceptor = new();

        /// <summary>
        /// Makes SaveChanges and SaveChangesAsync throw the typed exceptions of
        /// EntityFramework.Exceptions.Common when SQL Server rejects the save.
        /// </summary>
        public static DbContextOptionsBuilder UseExceptionProcessor(this DbContextOptionsBuilder optionsBuilder)
        {
            return optionsBuilder.AddInterceptors(Interceptor);
        }
    }

    /// <summary>
    /// Turns a failed save whose inner SqlException number names a constraint or column fault into
    /// the matching exception; any other failure is left as it is.
    /// </summary>
    public class ExceptionProcessorInterceptor : SaveChangesInterceptor
    {
        public override void SaveChangesFailed(DbContextErrorEventData eventData)
        {
            Throw(eventData.Exception);
        }

        public override Task SaveChangesFailedAsync(DbContextErrorEventData eventData, CancellationToken cancellationToken = default)
        {
            Throw(eventData.Exception);
            return Task.CompletedTask;
        }

        private static void Throw(Exception exception)
        {
            if (exception is not DbUpdateException { InnerException: SqlException sqlException } updateException)
            {
                return;
            }

            var message = sqlException.Message;
            var entries = updateException.Entries;
            DbUpdateException mapped = sqlException.Number switch
            {
                2601 or 2627 => new UniqueConstraintException(message, sqlException, entries),
                515 => new CannotInsertNullException(message, sqlException, entries),
                2628 or 8152 => new MaxLengthExceededException(message, sqlException, entries),
                8115 => new NumericOverflowException(message, sqlException, entries),
                547 => new ReferenceConstraintException(message, sqlException, entries),
                _ => null
            };

            if (mapped != null)
            {
                throw mapped;
            }
        }
    }
}
