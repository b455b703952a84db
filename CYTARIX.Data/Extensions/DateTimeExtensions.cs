namespace CYTARIX.Data.Extensions
{
    /// <summary>
    /// Date helpers for week-based grouping, such as the weekly blob containers.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Midnight of the most recent <paramref name="startOfWeek"/> on or before the date; the
        /// Kind of the date is kept.
        /// </summary>
        public static DateTime GetStartOfWeek(this DateTime dateTime, DayOfWeek startOfWeek)
        {
            int diff = (7 + (dateTime.DayOfWeek - startOfWeek)) % 7;
            return dateTime.Date.AddDays(-diff);
        }
    }
}
