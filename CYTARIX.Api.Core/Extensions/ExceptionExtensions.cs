/*
 * Turns an exception into a ProblemDetails body with a status, title, detail and the exception's
 * full type name, and logs it when a logger is supplied. ApiException subclasses take their status
 * and detail from an ExceptionHandlerResponseAttribute found by reflection and cached per type in
 * a static dictionary guarded by a reader-writer lock. Other exceptions are matched by type in a
 * fixed order where the first match wins, so a derived type must be tested before its base.
 * Anything unmatched becomes a generic 500. A private helper walks a type's base chain to test for
 * a generic type definition.
 */
using CYTARIX.Core.Exceptions;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using EntityFramework.Exceptions.Common;
using Microsoft.Extensions.Logging;
using CYTARIX.Core.Attribute;
using System;

namespace CYTARIX.Api.Core.Extensions
{
    public static class ExceptionExtensions
    {
        #region STORAGE INSTANCE

        /// <summary>
        /// Synchronization object for access to the internal tracked data dictionary.
        /// </summary>
        private static readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();
        /// <summary>
        /// Internal tracked data dictionary. Stores Exception type keyed to an ExceptionHandlerResponseAttribute handler instance.
        /// </summary>
        private static readonly Dictionary<Type, ExceptionHandlerResponseAttribute> _data = new();

        #endregion STORAGE INSTANCE

        /// <summary>
        /// Retrieve the problem details for an exception.
        /// </summary>
        public static ProblemDetails GetProblemDetails(this Exception e, ILogger logger = null)
        {
            // CYTARIX ApiException instances
            if (e is ApiException apiException)
            {
                // The handler stays null when the cached lookup fails, and a cached null means the
                // type was already checked and has no attribute.
                ExceptionHandlerResponseAttribute handler = null;

                // If custom exception handler in ApiException exists
                // grab it from the private dictionary.
                var found = false;
                // The cache key is the exact runtime type, so each subclass gets its own entry.
                var type = e.GetType();

                try
                {
                    // Once a type is cached, requests only take the read lock, which many threads
                    // may hold at once.
                    _lock.EnterReadLock();
                    // TryGetValue also returns true for a cached null entry, so types without the
                    // attribute skip reflection after their first exception.
                    found = _data.TryGetValue(type, out handler);
                }
                catch (Exception)
                { }
                finally
                {
                    _lock.ExitReadLock();
                }

                // If not found
                if (!found)
                {
                    // The empty catch above means any failure during the read leaves found false
                    // and falls through to this reflection path.
                    try
                    {
                        // Another thread may have cached the same type between the two locks; Add
                        // then throws, the empty catch swallows it, and the handler, already
                        // assigned from reflection, is still used. GetCustomAttributes(false)
                        // reads only attributes declared on the type itself, so a subclass of an
                        // attributed exception that has no attribute of its own gets no handler.
                        _lock.EnterWriteLock();

                        // Retrieve the custom exception handler if exists
                        handler = type.GetCustomAttributes(false)?.FirstOrDefault(att => att is ExceptionHandlerResponseAttribute) as ExceptionHandlerResponseAttribute;

                        // Update the dictionary with the handler
                        _data.Add(e.GetType(), handler);
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        _lock.ExitWriteLock();
                    }
                }

                // If handler exists
                if (handler != null)
                {
                    // Logging happens only when the attribute asks for it and a logger was passed;
                    // LogMessage is used as the log message.
                    if (handler.LogError && logger != null)
                        logger.LogError(e, handler.LogMessage);

                    // Detail falls back to the exception's own message when the attribute gives
                    // none; Type is the full name, e.g.
                    // CYTARIX.Api.Core.Exceptions.CustomerAccountExpiredException.
                    return new ProblemDetails()
                    {
                        Status = handler.HttpStatusCode,
                        Title = $"ApiException handler found",
                        Detail = handler.ResultMessage ?? e.Message,
                        Type = e.GetType().ToString()
                    };
                }

                // If handler not found
                if (logger != null)
                    logger.LogError(e, "Exception handler not found");
                // An ApiException type without the attribute gets a 500 whose detail hides the
                // exception message.
                return new ProblemDetails()
                {
                    Status = StatusCodes.Status500InternalServerError,
                    Title = "Exception handler not found",
                    Detail = "Exception handler not found.",
                    Type = e.GetType().ToString()
                };
            }

            // Invalid operation exception
            if (e is InvalidOperationException operationException)
            {
                // Subclasses such as ObjectDisposedException also land here, and their message is
                // sent to the client as the detail.
                if (logger != null)
                    logger.LogError(e, operationException.Message);
                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Invalid operation exception",
                    Detail = e.Message,
                    Type = operationException.GetType().ToString()
                };
            }

            // Aggregate exceptions
            if (e is AggregateException aggregateException)
            {
                // Flatten lifts exceptions nested in inner AggregateExceptions into one list so
                // the log shows them all; the response itself reveals none of them.
                e = aggregateException.Flatten();
                if (logger != null)
                    logger.LogError(e, e.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status500InternalServerError,
                    Title = "Task error",
                    Detail = "Task error.",
                    Type = aggregateException.GetType().ToString()
                };
            }

            // Argument null exceptions
            if (e is ArgumentNullException nullException)
            {
                // ArgumentNullException derives from ArgumentException, so this test must stay
                // above the ArgumentException branch, or null arguments would get the generic
                // invalid-argument detail.
                if (logger != null)
                    logger.LogError(e, nullException.Message);

                // The detail names the missing parameter: ParamName "email" gives "Argument email
                // is required."
                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Argument null exception",
                    Detail = "Argument " + nullException.ParamName + " is required.",
                    Type = nullException.GetType().ToString()
                };
            }

            // Null reference exceptions
            if (e is NullReferenceException refNullException)
            {
                // Mapped to 400 with a support message; the exception text only goes to the log.
                if (logger != null)
                    logger.LogError(e, refNullException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Null reference exception",
                    Detail = "Null reference exception received. Contact support.",
                    Type = refNullException.GetType().ToString()
                };
            }

            // Unique key exceptions
            if (e is UniqueConstraintException uniqueConstraintException)
            {
                // Duplicate-key failures from EntityFramework.Exceptions answer 500 with no
                // database details, unlike the constraint types below, which answer 400.
                if (logger != null)
                    logger.LogError(e, uniqueConstraintException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status500InternalServerError,
                    Title = "Unique constraint exception",
                    Detail = "Unique constraint exception.",
                    Type = uniqueConstraintException.GetType().ToString()
                };
            }

            // Security exceptions
            if (e is System.Security.SecurityException securityException)
            {
                if (logger != null)
                    logger.LogError(e, securityException.Message);

                // Mapped to 401 with a generic detail; the exception text only goes to the log.
                return new ProblemDetails()
                {
                    Status = StatusCodes.Status401Unauthorized,
                    Title = "Security exception",
                    Detail = "Security exception.",
                    Type = securityException.GetType().ToString()
                };
            }

            // Maximum length exceeded exceptions
            if (e is MaxLengthExceededException maxLengthExceededException)
            {
                if (logger != null)
                    logger.LogError(e, maxLengthExceededException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Maximum length exceeded exception",
                    Detail = "Maximum length of exceeded exception.",
                    Type = maxLengthExceededException.GetType().ToString()
                };
            }

            // Numeric overflow exceptions
            if (e is NumericOverflowException numericOverflowException)
            {
                if (logger != null)
                    logger.LogError(e, numericOverflowException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Numeric overflow exception",
                    Detail = "Numeric overflow exception.",
                    Type = numericOverflowException.GetType().ToString()
                };
            }

            // Reference constraint exceptions
            if (e is ReferenceConstraintException referenceConstraintException)
            {
                if (logger != null)
                    logger.LogError(e, referenceConstraintException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Reference constraint exception",
                    Detail = "Reference constraint exception.",
                    Type = referenceConstraintException.GetType().ToString()
                };
            }

            // Cannot insert null exceptions
            if (e is CannotInsertNullException cannotInsertNullException)
            {
                if (logger != null)
                    logger.LogError(e, cannotInsertNullException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Cannot insert null exception",
                    Detail = "Cannot insert null exception.",
                    Type = cannotInsertNullException.GetType().ToString()
                };
            }

            // Argument exceptions
            if (e is ArgumentException argumentException)
            {
                // Only ArgumentException types not caught above reach this branch, such as
                // ArgumentOutOfRangeException. ParamName "count" gives the detail "Invalid
                // argument count." and the message stays in the log.
                if (logger != null)
                    logger.LogError(e, argumentException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Invalid argument exception",
                    Detail = "Invalid argument " + argumentException.ParamName + ".",
                    Type = argumentException.GetType().ToString()
                };
            }

            // Invalid data exceptions
            if (e is System.IO.InvalidDataException invalidDataException)
            {
                // Like the InvalidOperationException branch, this one sends the exception's
                // message to the client.
                if (logger != null)
                    logger.LogError(e, invalidDataException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Invalid data exception",
                    Detail = e.Message,
                    Type = invalidDataException.GetType().ToString()
                };
            }

            // Stripe exception instances
            if (e is Stripe.StripeException stripeException)
            {
                // Every exception deriving from StripeException is reported as 400 with a generic
                // detail, whatever the payment service returned.
                if (logger != null)
                    logger.LogError(e, stripeException.Message);

                return new ProblemDetails()
                {
                    Status = StatusCodes.Status400BadRequest,
                    Title = "Stripe error",
                    Detail = "Stripe error took place.",
                    Type = stripeException.GetType().ToString()
                };
            }

            // All other exceptions
            if (logger != null)
                logger.LogError(e, e.Message);
            // Anything unmatched falls to 500, including an exception that wraps one of the types
            // above as its inner exception, because only the outer type is inspected.
            return new ProblemDetails()
            {
                Status = StatusCodes.Status500InternalServerError,
                Title = "Non-handled error",
                Detail = "Non-handled error.",
                Type = e.GetType().ToString()
            };
        }

        /// <summary>
        /// Check generic instance type.
        /// </summary>
        /// <param name="instance">The instance to check the type on.</param>
        /// <param name="genericType">Type to check.</param>
        private static bool IsInstanceOfGenericType(object instance, Type genericType)
        {
            // The walk starts from the runtime type and follows BaseType upward, so interfaces are
            // never checked: a List<int> matches typeof(List<>) but not typeof(IEnumerable<>).
            var currentType = instance.GetType();

            while (currentType != null)
            {
                if (currentType.IsGenericType && currentType.GetGenericTypeDefinition() == genericType)
                    return true;
                currentType = currentType.BaseType;
            }
            return false;
        }
    }
}
