/*
 * Provides a signed-integer type test and a seeding helper for entities whose integer ID is given
 * explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYTARIX.Data.Base;

namespace CYTARIX.Data.Context.Extensions
{
    public static class EntityFrameworkExtensions
    {
        /// <summary>
        /// Only int, long, short and sbyte match. Unsigned types and nullable forms such as int?
        /// return false.
        /// </summary>
        public static bool IsSignedInteger(this Type type) => type == typeof(int)
            || type == typeof(long)
            || type == typeof(short)
            || type == typeof(sbyte);

        /// <summary>
        /// Seed for entities like ISO Country and Lookups when an explicit id integer identity is required.
        /// </summary>
        public static void Seed<T>(this ModelBuilder modelBuilder, params T[] data) where T : class, IEntityID
        {
            EntityTypeBuilder<T> builder = modelBuilder.Entity<T>();
            // The key is matched by the exact, case-sensitive name "ID". An entity without it is
            // seeded without the value-generation setting.
            var idProperty = builder.Metadata.GetProperties().FirstOrDefault(property => property.Name == "ID");

            if (idProperty is not null)
#pragma warning disable EF1001 // Internal EF Core API usage.
                builder.Property(idProperty.Name).ValueGeneratedOnAdd();
#pragma warning restore EF1001 // Internal EF Core API usage.
            // HasData needs the seeded objects to carry their key values.
            builder.HasData(data);
        }
    }
}
