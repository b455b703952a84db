// Stands in for EntityFramework.Exceptions.Common: a small replacement for the typed database exceptions of a library not available here.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace EntityFramework.Exceptions.Common
{
    /// <summary>
    /// A unique index or primary key already holds the value being saved.
    /// </summary>
    public class UniqueConstraintException(string message = null, Exception innerException = null, IReadOnlyList<EntityEntry> entries = null)
        : DbUpdateException(message, innerException, entries ?? []);

    /// <summary>
    /// A null was saved into a column that does not allow nulls.
    /// </summary>
    public class CannotInsertNullException(string message = null, Exception innerException = null, IReadOnlyList<EntityEntry> entries = null)
        : DbUpdateException(message, innerException, entries ?? []);

    /// <summary>
    /// A value was longer than its column allows.
    /// </summary>
    public class MaxLengthExceededException(string message = null, Exception innerException = null, IReadOnlyList<EntityEntry> entries = null)
        : DbUpdateException(message, innerException, entries ?? []);

    /// <summary>
    /// A number did not fit the precision of its column.
    /// </summary>
    public class NumericOverflowException(string message = null, Exception innerException = null, IReadOnlyList<EntityEntry> entries = null)
        : DbUpdateException(message, innerException, entries ?? []);

    /// <summary>
    /// A foreign key pointed at a missing row, or a delete left rows pointing at it.
    /// </summary>
    public class ReferenceConstraintException(string message = null, Exception innerException = null, IReadOnlyList<EntityEntry> entries = null)
        : DbUpdateException(message, innerException, entries ?? []);
}
