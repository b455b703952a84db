/*
 * IsSimpleType accepts primitives, enums, string, decimal, DateTime, DateTimeOffset, TimeSpan and
 * Guid.
 */
namespace CYTARIX.Data.Core.Extensions;

public static class PropertyInfoExtensions
{
    public static bool IsSimpleType(this Type type)
    {    
        return
            type.IsPrimitive ||
            type.IsEnum ||
            type == typeof(string) ||
            type == typeof(decimal) ||
            type == typeof(DateTime) ||
            type == typeof(DateTimeOffset) ||
            type == typeof(TimeSpan) ||
            type == typeof(Guid);
    }

    /// <summary>
    /// string is a class but counts as simple, so this returns false for string.
    /// </summary>
    public static bool IsClassType(this Type propertyType)
    {
        return propertyType.IsClass && !propertyType.IsSimpleType();
    }
}
