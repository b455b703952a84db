/*
 * Seeds rows for an entity type directly from the ModelBuilder by getting that type's entity
 * builder and passing the array to its HasData.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYTARIX.Data.Core.Extensions
{
    public static class ModelBuilderExtensions
    {
        public static DataBuilder<TEntity> HasData<TEntity>(this ModelBuilder modelBuilder, params TEntity[] entityData) where TEntity : class
        {
            return modelBuilder.Entity<TEntity>().HasData(entityData);
        }

    }
}
