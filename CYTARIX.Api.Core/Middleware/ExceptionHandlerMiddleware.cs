using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;
using CYTARIX.Data.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.Json;
using EntityFramework.Exceptions.Common;
using System.Threading;
using System.Threading.Tasks;
using CYTARIX.Api.Core.Extensions;
using System.IO;
using Stripe;

namespace CYTARIX.Api.Core.Middleware
{
	/// <summary>
	/// Exception Handling middleware class.
	/// </summary>
	public abstract class ExceptionHandlerMiddleware : IMiddleware
	{
		/// <summary>
		/// Guards the per-type attribute cache below, which is shared by every request that reaches
		/// this middleware.
		/// </summary>
		private readonly ReaderWriterLockSlim _lock = new();

		protected readonly ILogger _logger;
		/// <summary>
		/// Caches, per exception type, its ExceptionHandlerResponseAttribute or null, so reflection
		/// runs once per type.
		/// </summary>
		private readonly Dictionary<Type, ExceptionHandlerResponseAttribute> _data = new();

		/// <summary>
		/// Constructs the instance of <see cref="ExceptionHandlerMiddleware"/>.
		/// </summary>
		/// <param name="logger">Logging instance used by the middleware.</param>
		/// <exception cref="ArgumentNullException">If logger argument is missing.</exception>
		public ExceptionHandlerMiddleware(ILogger<ExceptionHandlerMiddleware> logger)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
		}

		/// <summary>
		/// Invokes the instance of <see cref="ExceptionHandlerMiddleware"/> middleware class.
		/// </summary>
		/// <param name="context">The current HttpContext of the request.</param>
		/// <param name="next">Pointer to the next delegate handler in the object pipeline.</param>
		/// <returns>Asynch task</returns>
		public async Task InvokeAsync(HttpContext context, RequestDelegate next)
		{
			try
			{
				await next(context);
			}
			catch (Exception ex)
			{
				// Once headers are sent the status code and body can no longer be replaced, so the
				// exception is rethrown instead of written over a partial reply.
				if (context.Response.HasStarted)
				{
					throw;
				}
				await HandleExceptionAsync(context, ex);
			}
		}

		/// <summary>
		/// Abstract method for custom exception handler to be implemented by the derived classes.
		/// </summary>
		/// <param name="context">The current HttpContext of the request.</param>
		/// <param name="e">Exception come back from the executed delegate chain.</param>
		/// <param name="result">Result to be filled with the results.</param>
		/// <param name="statusCode">The resultant HTTP status code to be filled.</param>
		/// <returns>False if custom handler cannot process, otherwise, true.</returns>
		public abstract bool HandleCustomException(HttpContext context, Exception e, ErrorModel result, ref int statusCode);

		/// <summary>
		/// Method to handle the exception reeived from the request object pipeline.
		/// </summary>
		/// <param name="context">The HTTP context of the request.</param>
		/// <param name="e">The exception object to be handled by this object.</param>
		/// <returns>Async task.</returns>
		private async Task HandleExceptionAsync(HttpContext context, Exception e)
		{
			// Local callers get the message, stack trace and trace id; remote callers get only the
			// trace id and the error message.
			var isLocal = context.Request.IsLocal();

			ErrorModel result;
			var statusCode = 0;

			result = isLocal ?
				new ExceptionErrorModel
				{
					ExceptionMessage = e.Message,
					ExceptionStack = e.StackTrace,
					TraceIdentifier = context.TraceIdentifier
				} :
				new ErrorModel
				{
					TraceIdentifier = context.TraceIdentifier
				};

			// The derived handler gets the first chance; when it returns true, the status code and
			// message it set are used as they are.
			var handled = HandleCustomException(context, e, result, ref statusCode);

			if (handled)
			{
				_logger.LogError(e, null);
			}
			else
			{
				if (e is ApiException apiException)
				{
					ExceptionHandlerResponseAttribute? handlerResponse = null;
					var handlerDataRetrieved = false;
					var exceptionType = e.GetType();

					#region Retrieve data from list

					// Read lock first, so concurrent requests for an already cached type do not
					// block each other.
					try
					{
						_lock.EnterReadLock();
						handlerDataRetrieved = _data.TryGetValue(exceptionType, out handlerResponse);
					}
					catch (Exception x)
					{
						_logger.LogError(x, $"Exception type {exceptionType.Name} cannot retrieved from attribute list.");
					}
					finally
					{
						_lock.ExitReadLock();
					}

					#endregion

					#region Retrieve attribute and enter it to list.

					// Two requests can both miss and reach this point; the second Add then throws
					// on the duplicate key, which is logged and caught, and the value found by
					// reflection is still used.
					if (!handlerDataRetrieved)
					{
						try
						{
							_lock.EnterWriteLock();

							// Only attributes declared on the exact exception type count, since
							// inherit is false.
							handlerResponse = e.GetType().GetCustomAttributes(false)
								 .FirstOrDefault(att => att is ExceptionHandlerResponseAttribute) as ExceptionHandlerResponseAttribute;

							// A null entry is cached as well, so types without the attribute are
							// not reflected over again.
							_data.Add(e.GetType(), handlerResponse);
						}
						catch (Exception x)
						{
							_logger.LogError(x, $"Exception type {exceptionType.Name} cannot be aded to attribute list of exception handlers.");
						}
						finally
						{
							_lock.ExitWriteLock();
						}
					}

					#endregion

					// Without the attribute the status code is 500 and no error message is set.
					if (handlerResponse == null)
					{
						_logger.LogError($"ExceptionHandlerResponseAttribute has not been defined for exception type {exceptionType.Name}");
						statusCode = StatusCodes.Status500InternalServerError;
					}
					else
					{
						result.ErrorMessage = handlerResponse.ResultMessage;
						statusCode = handlerResponse.HttpStatusCode;
					}
				}
				else if (e is ArgumentException argumentException && e is not ArgumentNullException && e is not ArgumentOutOfRangeException)
				{
					result.ErrorMessage = $"Invalid argument {argumentException.ParamName}.";
					_logger.LogError(argumentException, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is ArgumentNullException argumentNullException)
				{
					result.ErrorMessage = $"Argument {argumentNullException.ParamName} is required.";
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is ArgumentOutOfRangeException)
				{
					result.ErrorMessage = e.Message;
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is InvalidOperationException)
				{
					result.ErrorMessage = e.Message;
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is AggregateException aggregateException)
				{
					result.ErrorMessage = "Task error.";
					_logger.LogError(e, result.ErrorMessage);
					// The flattened exception is assigned after logging, so the log holds the
					// original nesting.
					e = aggregateException.Flatten();
					statusCode = StatusCodes.Status500InternalServerError;
				}
				else if (e is NullReferenceException)
				{
					result.ErrorMessage = $"Null reference exception received. Contact support";
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is UniqueConstraintException)
				{
					result.ErrorMessage = $"Unique constraint exception.";
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status500InternalServerError;
				}
				else if (e is SecurityException securityException)
				{
					result.ErrorMessage = $"Security exception.";
					_logger.LogError(securityException, result.ErrorMessage);
					statusCode = StatusCodes.Status401Unauthorized;
				}
				else if (e is MaxLengthExceededException maxLengthExceededException)
				{
					result.ErrorMessage = $"Maximum length exceeded exception.";
					_logger.LogError(maxLengthExceededException, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is NumericOverflowException numericOverflowException)
				{
					result.ErrorMessage = $"Numeric overflow exception.";
					_logger.LogError(numericOverflowException, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is ReferenceConstraintException referenceConstraintException)
				{
					result.ErrorMessage = $"Reference constraint exception.";
					_logger.LogError(referenceConstraintException, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is CannotInsertNullException cannotInsertNullException)
				{
					result.ErrorMessage = $"Cannot insert null exception.";
					_logger.LogError(cannotInsertNullException, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is InvalidDataException invalidData)
				{
					result.ErrorMessage = e.Message;
					_logger.LogError(invalidData, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else if (e is StripeException stripeEx)
				{
					result.ErrorMessage = "Stripe error took place";
					_logger.LogError(stripeEx, result.ErrorMessage);
					statusCode = StatusCodes.Status400BadRequest;
				}
				else
				{
					result.ErrorMessage = "Non-handled error.";
					_logger.LogError(e, result.ErrorMessage);
					statusCode = StatusCodes.Status500InternalServerError;
				}
			}

			// statusCode is 0 when the custom handler returns true without setting it.
			context.Response.StatusCode = statusCode;
			context.Response.ContentType = "application/json";

			if (isLocal)
			{
				// The local branch always built an ExceptionErrorModel, and the cast makes the
				// serializer write its extra fields; the declared ErrorModel type alone would
				// leave them out.
				await JsonSerializer.SerializeAsync(context.Response.Body, result as ExceptionErrorModel);
			}
			else
			{
				await JsonSerializer.SerializeAsync(context.Response.Body, result);
			}
		}

		/// <summary>
		/// Walks the base type chain, so for example List&lt;int&gt; and a class deriving from it
		/// both match typeof(List&lt;&gt;); a non-generic type never matches.
		/// </summary>
		private static bool IsInstanceOfGenericType(object instance, Type genericType)
		{
			var type = instance.GetType();

			while (type != null)
			{
				if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
				{
					return true;
				}

				type = type.BaseType;
			}
			return false;
		}
	}
}
