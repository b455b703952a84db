using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CYTARIX.Data.Core
{
    /// <summary>
    /// All values come from the caller unchecked, so nothing keeps the counts and row indexes
    /// consistent with each other or with Results.
    /// </summary>
    public class PagedResult<TList> where TList : class
    {

        // parameterless constructor required for generated model serialization/deserialization (JSON and other)
        [JsonConstructor]
        public PagedResult()
        {
            CurrentPage = 0;
            PageSize = 0;
            PageCount = 0;
            RowCount = 0;
            FirstRowIndex = 0;
            LastRowIndex = 0;
            // Starting with an empty list rather than null means a default instance, or JSON that
            // omits the results, still gives callers a list they can enumerate.
            Results = new List<TList>();
        }

        public PagedResult(int currentPage, int pageSize, int pageCount, int rowCount, int firstRowIndex, int lastRowIndex, List<TList> results)
        {
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.PageCount = pageCount;
            this.RowCount = rowCount;
            this.FirstRowIndex = firstRowIndex;
            this.LastRowIndex = lastRowIndex;
            // The list is stored as passed, so later changes made through the caller's reference
            // show up here, and a null argument leaves Results null.
            this.Results = results;
        }

        /// <summary>
        /// Gets or sets Current Page
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets Page Size
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Gets or sets Page Count
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// Gets or sets Row Count
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// Gets or sets First Row Index
        /// </summary>
        public int FirstRowIndex { get; set; }
        /// <summary>
        /// Gets or sets Last Row Index
        /// </summary>
        public int LastRowIndex { get; set; }
        /// <summary>
        /// Gets or sets Results
        /// </summary>
        public List<TList> Results { get; set; }
    }
}
