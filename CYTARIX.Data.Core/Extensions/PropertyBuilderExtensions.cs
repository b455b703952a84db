using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYTARIX.Data.Base;

namespace CYTARIX.Data.Core.Extensions;

/// <summary>
/// Entity Framework Model Extensions
/// </summary>
public static class PropertyBuilderExtensions
{
    /// <summary>
    /// Required property path for an entity. 
    /// </summary>
    public static PropertyBuilder<TProperty> ReqProperty<TEntity, TProperty>(this EntityTypeBuilder<TEntity> entityTypeBuilder, Expression<Func<TEntity, TProperty?>> propertyExpression) where TEntity : class
    {
        return entityTypeBuilder.Property<TProperty>(propertyExpression).IsRequired(true);
    }

    /// <summary>
    ///  Defines a sequence property for the model and determines its uniqueness. Adds a required sequence property, and 
    /// </summary>
    /// <param name="entityTypeBuilder">Entity Model Builder</param>
    /// <param name="uniqueExpressionBy"></param>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public static PropertyBuilder<Int32?> Sequence<TEntity>(this EntityTypeBuilder<TEntity> entityTypeBuilder, Expression<Func<TEntity, object?>>? uniqueExpressionBy = null) where TEntity : class, ISequential
    {
        // The sequence column is required even though the property type is Int32?.
        var sequenceProperty = entityTypeBuilder.Property(e => e.Sequence)
            .IsRequired(true);

        // By default the index covers Sequence alone. Passing an expression, for example new {
        // e.ParentID, e.Sequence }, makes the sequence unique within each group instead.
        var uniqueProperty = uniqueExpressionBy == null ? e => (object?)e.Sequence : uniqueExpressionBy;

        var indexBuilder = entityTypeBuilder.HasIndex(uniqueProperty)
            .IsUnique(true);
        
        // if the entity is IDeleted we'll create a unique filter, so we don't block any new inserts that match the
        // same unique key
        if(typeof(TEntity).IsAssignableTo(typeof(IDeleted))){
            // The raw SQL names [DeletedByID], so it must match that column's name.
            indexBuilder = indexBuilder.HasFilter("[DeletedByID] Is Null");
        }

        return sequenceProperty;
    }

    /// <summary>
    /// Defines a common standard on a phone number property. Pass addition parameters to describe requirement and length.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="maxLength">max length of a field, defaults to 20</param>
    /// <returns></returns>
    public static PropertyBuilder HasPhoneLength(this PropertyBuilder builder, int maxLength = 20)
    {
        return builder.HasMaxLength(maxLength);
    }

    /// <summary>
    /// Defines a common standard on the phone number property that the expression selects.
    /// </summary>
    /// <param name="entityTypeBuilder">Entity Model Builder</param>
    /// <param name="propertyExpression">The phone number property</param>
    /// <param name="maxLength">max length of a field, defaults to 20</param>
    /// <returns>Property Builder</returns>
    public static PropertyBuilder<TProperty> HasPhoneLength<TEntity, TProperty>(this EntityTypeBuilder<TEntity> entityTypeBuilder, Expression<Func<TEntity, TProperty>> propertyExpression, int maxLength = 20) where TEntity : class
    {
        var propertyBuilder = entityTypeBuilder.Property(propertyExpression);
        propertyBuilder.HasPhoneLength(maxLength);
        return propertyBuilder;
    }

    /// <summary>
    /// Defines a common standard on a ip property. Pass addition parameters to describe requirement and length.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="maxLength">max length of a field</param>
    /// <returns>Entity Type Builder</returns>
    public static PropertyBuilder HasIPLength(this PropertyBuilder builder, int maxLength = 64)
    {        
        return builder.HasMaxLength(maxLength);
    }

    /// <summary>
    /// Defines a common standard on an email property. Pass addition parameters to describe requirement and length.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="maxLength">max length of a field</param>
    /// <returns>Entity Type Builder</returns>
    public static PropertyBuilder HasEmailLength(this PropertyBuilder builder, int maxLength = 150)
    {
        return builder.HasMaxLength(maxLength);
    }
    
    /// <summary>
    /// Defines a common standard on for a longer name property.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="maxLength">max length of a field</param>
    /// <returns>Entity Type Builder</returns>
    public static PropertyBuilder HasLongNameLength(this PropertyBuilder builder, int maxLength = 250)
    {
        return builder.HasMaxLength(maxLength);
    }

    /// <summary>
    /// Defines the size of a field, such as 36 for a GUID held as text.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="size">length of the field</param>
    /// <returns>Entity Type Builder</returns>
    public static PropertyBuilder HasSize(this PropertyBuilder builder, int size)
    {
        return builder.HasMaxLength(size);
    }

    /// <summary>
    /// Defines a common standard on a concurrency property. Pass addition parameters to describe requirement and length.
    /// </summary>
    /// <param name="builder">Model Builder</param>
    /// <param name="maxLength">max length of a field, defaults to 75</param>
    /// <returns>Entity Type Builder</returns>
    public static PropertyBuilder HasConcurrencyLength(this PropertyBuilder builder, int maxLength = 75)
    {        
        // Same result as the other helpers. It returns the builder directly instead of returning
        // the result of HasMaxLength.
        builder.HasMaxLength(maxLength);
        
        return builder;
    }
}
