/*
 * Wraps a Statistics instance, and in the generic form an entity as well, in get-only properties
 * set by the constructor. TotalReads forwards to Statistics.TotalReads and is null when the
 * statistics passed in were null.
 */
namespace CYTARIX.Client.Model
{
    public class StatisticsContainer<TEntity> : StatisticsContainer
    {
        public StatisticsContainer(Statistics statistics, TEntity entity) : base(statistics)
        {
            this.Entity = entity;
        }

        public TEntity Entity { get; }
    }

    public class StatisticsContainer
    {
        public StatisticsContainer(Statistics statistics)
        {
            this.Statistics = statistics;
        }

        public Statistics Statistics { get; }

        public int? TotalReads => this.Statistics?.TotalReads;
    }
}
