using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Data.Core;
using CYTARIX.Data.Model;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYTARIX.Api.Core.Fitlers
{
	/// <summary>
	/// Transaction attribute to control transactions at data layer.
	/// </summary>
	/// <typeparam name="TDbContext">The database context type to be used by the web service.</typeparam>
	public class TransactionAttribute<TDbContext> : ActionFilterAttribute where TDbContext : DbContext
	{
		/// <summary>
		/// Holds the transaction type.
		/// </summary>
		private readonly TransactionType _transactionType;

		/// <summary>
		/// Constructs the instance of <see cref="TransactionAttribute{TDbContext}"/>.
		/// </summary>
		/// <param name="transactionType">The type of the transaction to be managed.</param>
		public TransactionAttribute(TransactionType transactionType) =>
			_transactionType = transactionType;

		/// <summary>
		/// Overload of <see cref="ActionFilterAttribute.OnActionExecutionAsync(ActionExecutingContext, ActionExecutionDelegate)"/> method.
		/// </summary>
		/// <param name="context">Action execution context.</param>
		/// <param name="next">Pointer to the next object in the WEB API pipeline.</param>
		/// <returns>Async task.</returns>
		public override async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
		{
			// Cancelled with the request; it is used for the commit only.
			var cancellationToken = context.HttpContext.RequestAborted;
			var services = context.HttpContext.RequestServices;
			var contextFactory = services.GetRequiredService<DbContextFactoryFacade<TDbContext>>();

			// TransactionType is a flag set, so the database transaction is one flag among others
			// that the ISimpleTransaction handlers may check.
			var hasDbTransaction = (_transactionType & TransactionType.Database) == TransactionType.Database;

			if (hasDbTransaction)
			{
				// Started before the action runs, so the action's work done through the factory
				// falls inside the transaction.
				contextFactory.BeginTransaction();
			}

			var result = await next();

			// A cancelled action, or one whose exception reached this filter, rolls back; every
			// other result commits.
			if (result.Canceled || result.Exception != null)
			{
				var transctionHandlers = services
					.GetServices<ISimpleTransaction>()
					.ToList();

				if (hasDbTransaction)
				{
					// Passes an empty token so the rollback still runs when the request was
					// aborted.
					await contextFactory.RollbackAsync(default(CancellationToken));
				}

				// Each registered handler decides from the transaction type whether the rollback
				// applies to it.
				foreach (var transactionHandler in transctionHandlers)
				{
					if (transactionHandler.Handles(_transactionType))
					{
						await transactionHandler.Rollback();
					}
				}
			}
			else
			{
				if (hasDbTransaction)
				{
					await contextFactory.DbTransaction.CommitAsync(cancellationToken);
				}
			}
		}
	}
}
