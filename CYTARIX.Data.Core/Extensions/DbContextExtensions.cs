/*
 * Extension helpers for EF Core model setup: unique sequence indexes for ISequential entities and
 * short forms for common relationships. The ModelBuilder overload of AddSequenceIndex forwards to
 * the EntityTypeBuilder overload, which builds a default index on Sequence when no expression is
 * given. The relationship helpers chain HasOne/WithMany or HasMany/WithOne, in some cases first
 * adding an index on the foreign key, and end by setting the delete behavior.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYTARIX.Data.Base;

namespace CYTARIX.Data.Core.Extensions;
public static class DbContextExtensions
{
    /// <summary>
    /// Creates a unique index for any entity that implements ISequential
    /// </summary>
    public static IndexBuilder<TEntity> AddSequenceIndex<TEntity>(this ModelBuilder modelBuilder, Expression<Func<TEntity, object>>? expression = null) where TEntity : class, ISequential
    {
        return modelBuilder.Entity<TEntity>().AddSequenceIndex(expression);
    }

    public static IndexBuilder<TEntity> AddSequenceIndex<TEntity>(this EntityTypeBuilder<TEntity> entityBuilder, Expression<Func<TEntity, object>>? uniqueIndexExpression = null) where TEntity : class, ISequential
    {
        if (uniqueIndexExpression == null)
        {
            // Builds e => (object)e.Sequence by hand, reading the property through the ISequential
            // getter because a generic TEntity's property can't be named directly; the Convert to
            // object makes the body fit Func<TEntity, object>.
            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "e");
            uniqueIndexExpression = Expression.Lambda<Func<TEntity, object>>(Expression.Convert(Expression.Property(parameter, typeof(ISequential).GetProperty("Sequence").GetMethod), typeof(object)), parameter);
        }

        var builder = entityBuilder.HasIndex(uniqueIndexExpression).IsUnique();

        // For soft-deletable entities the unique index only covers rows with no DeletedByID, so a
        // deleted row's sequence value can be reused by a live row. The filter is raw SQL text
        // with a bracketed column name, so the database provider must accept that syntax.
        if (typeof(TEntity).IsAssignableTo(typeof(IDeleted)))
            builder = builder.HasFilter("[DeletedByID] Is Null");

        return builder;
    }

    /// <summary>
    /// WithMany() takes no argument, so TRelatedEntity gets no collection navigation back to
    /// TEntity; the foreign key is the property picked by relationshipExpression.
    /// </summary>
    public static ReferenceCollectionBuilder<TRelatedEntity, TEntity> HasOneWithMany<TEntity, TRelatedEntity>(this ModelBuilder modelBuilder, Expression<Func<TEntity, TRelatedEntity>> expression, Expression<Func<TEntity, object>> relationshipExpression, DeleteBehavior deleteBehavior = DeleteBehavior.Cascade) where TEntity : class where TRelatedEntity : class
    {
        return modelBuilder.Entity<TEntity>()
            .HasOne(expression)
            .WithMany()
            .HasForeignKey(relationshipExpression)
            .OnDelete(deleteBehavior);
    }

    /// <summary>
    /// The foreign key index is created before the relationship so the optional action can
    /// configure it, for example adding a filter.
    /// </summary>
    public static ReferenceCollectionBuilder<TRelatedEntity, TEntity> HasOneWithIndex<TEntity, TRelatedEntity>(this ModelBuilder modelBuilder, Expression<Func<TEntity, TRelatedEntity>> expression, Expression<Func<TEntity, object>> relationshipExpression, Action<IndexBuilder<TEntity>>? indexFilterAction = null, DeleteBehavior deleteBehavior = DeleteBehavior.Cascade) where TEntity : class where TRelatedEntity : class
    {
        var builder = modelBuilder.Entity<TEntity>()
            .HasIndex(relationshipExpression);

        if (indexFilterAction != null)
            indexFilterAction(builder);

        // The Cascade passed here is replaced by the OnDelete that follows, so the rule that
        // applies is deleteBehavior.
        return HasOneWithMany(modelBuilder, expression, relationshipExpression, DeleteBehavior.Cascade).OnDelete(deleteBehavior);
    }

    public static ReferenceCollectionBuilder<TEntity, TRelatedEntity> HasMany<TEntity, TRelatedEntity>(this ModelBuilder modelBuilder, Expression<Func<TEntity, IEnumerable<TRelatedEntity>>> expression, Expression<Func<TRelatedEntity, TEntity>> relationshipExpression, DeleteBehavior deleteBehavior = DeleteBehavior.Cascade) where TEntity : class where TRelatedEntity : class
    {
        return modelBuilder.Entity<TEntity>()
            .HasMany(expression)
            .WithOne(relationshipExpression)
            .OnDelete(deleteBehavior);
    }

    /// <summary>
    /// Indexes the foreign key on the dependent side, then configures the one-to-many; when
    /// relationshipExpression is null, WithOne gets no navigation back to TEntity.
    /// </summary>
    public static ReferenceCollectionBuilder<TEntity, TRelatedEntity> HasManyWithIndex<TEntity, TRelatedEntity>(this ModelBuilder modelBuilder, Expression<Func<TEntity, IEnumerable<TRelatedEntity>>> expression, Expression<Func<TRelatedEntity, object>> relationshipExpressionIndex, Expression<Func<TRelatedEntity, TEntity>>? relationshipExpression = null, DeleteBehavior deleteBehavior = DeleteBehavior.Cascade) where TEntity : class where TRelatedEntity : class
    {
        if (relationshipExpressionIndex != null)
            modelBuilder.Entity<TRelatedEntity>()
                .HasIndex(relationshipExpressionIndex);

        return modelBuilder.Entity<TEntity>()
            .HasMany(expression)
            .WithOne(relationshipExpression)
            .OnDelete(deleteBehavior);
    }

    /// <summary>
    /// Returns the builder for the chosen navigation so the caller can configure it further.
    /// </summary>
    public static NavigationBuilder<TEntity, TNavigation> HasNav<TEntity, TNavigation>(this ModelBuilder modelBuilder, Expression<Func<TEntity, TNavigation>> expression, string foreignKeyName) where TEntity : class where TNavigation : class
    {
        return modelBuilder.Entity<TEntity>()
            .Navigation(expression);
    }
}
