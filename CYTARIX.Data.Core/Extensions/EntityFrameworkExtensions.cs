/*
 * Pages an EF Core query. It counts all matching rows, works out the page count and row bounds for
 * a 1-based page number, then fetches one page with Skip and Take. The second overload runs a
 * transformer over the fetched rows before wrapping them in PagedResult. Each call makes two
 * database round trips: the count and the page fetch.
 */
using System;
using System.Threading;
using CYTARIX.Data.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CYTARIX.Data.Core.Extensions
{
    public static class EntityFrameworkExtensions
    {
        /// <summary>
        /// Zero-based offset of the page's first row: page 3 with size 10 gives (3 - 1) * 10 = 20.
        /// </summary>
        private static int GetStartRow(int currentPage, int pageSize)
        {
            return (currentPage - 1) * pageSize;
        }

        /// <summary>
        /// Capped at the row count, this is the 1-based number of the page's last row: page 3, size
        /// 10 and 25 rows give min(30, 25) = 25, covering rows 21 to 25.
        /// </summary>
        private static int GetLastRow(int currentPage, int pageSize, int rowCount)
        {
            return Math.Min(currentPage * pageSize, rowCount);
        }

        public static async Task<PagedResult<TList>> GetPagedResult<TList>(this IQueryable<TList> query, int currentPage, int pageSize, CancellationToken cancellationToken) where TList : class
        {
            if (query == null)
                throw new ArgumentNullException(nameof(query));

            var rowCount = await query.CountAsync(cancellationToken);
            // Rounds a partial last page up: 25 rows at size 10 give ceiling(2.5) = 3 pages, and 0
            // rows give 0.
            var pageCount = (int)Math.Ceiling((double)rowCount / pageSize);

            int firstRowIndex = GetStartRow(currentPage, pageSize);
            int lastRowIndex = GetLastRow(currentPage, pageSize, rowCount);

            var results = await query.Skip(firstRowIndex).Take(pageSize).ToListAsync(cancellationToken);

            return new PagedResult<TList>(currentPage, pageSize, pageCount, rowCount, firstRowIndex, lastRowIndex, results);
        }

        public static async Task<PagedResult<TTansform>> GetPagedResult<TList, TTansform>(this IQueryable<TList> query, Func<List<TList>, List<TTansform>> transformer, int currentPage, int pageSize, CancellationToken cancellationToken) where TList : class where TTansform : class
        {
            if (query == null)
                throw new ArgumentNullException(nameof(query));

            var rowCount = await query.CountAsync(cancellationToken);
            var pageCount = (int)Math.Ceiling((double)rowCount / pageSize);

            int firstRowIndex = GetStartRow(currentPage, pageSize);
            int lastRowIndex = GetLastRow(currentPage, pageSize, rowCount);

            var results = await query.Skip(firstRowIndex).Take(pageSize).ToListAsync(cancellationToken);
            // The transformer sees only the current page's rows; the counts and bounds still
            // describe the untransformed query.
            var transformedResults = transformer.Invoke(results);

            return new PagedResult<TTansform>(currentPage, pageSize, pageCount, rowCount, firstRowIndex, lastRowIndex, transformedResults);
        }
    }
}
