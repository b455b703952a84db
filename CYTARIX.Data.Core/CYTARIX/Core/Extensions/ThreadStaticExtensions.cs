/*
 * InitializeIsNull returns the value unless it is null, in which case it calls initialize and
 * returns that result. The caller's own field is not changed, so the result must be assigned back.
 */
using System;

namespace CYTARIX.Core.Extensions
{
    public static class ThreadStaticExtensions
    {
        public static T InitializeIsNull<T>(this T initialized, Func<T> initialize) where T : class
        {
            if (initialized == null)
            {
                initialized = initialize();
            }
            return initialized;
        }
    }
}
