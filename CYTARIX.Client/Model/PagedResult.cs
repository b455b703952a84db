/*
 * POCO representing a Paged Result.
 */
namespace CYTARIX.Client.Model
{
    public class PagedResult<TList> : CYTARIX.Data.Core.PagedResult<TList>
        where TList : class
    {
        public PagedResult() : base() { }

        public Statistics Statistics { get; set; }

        /// <summary>
        /// Null when Statistics is null; otherwise the sum of its values, e.g. counts 2 and 3 give
        /// 5.
        /// </summary>
        public int? TotalReads => this.Statistics?.TotalReads;
    }
}
