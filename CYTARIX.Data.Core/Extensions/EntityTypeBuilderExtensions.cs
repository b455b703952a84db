using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYTARIX.Data.Base;

namespace CYTARIX.Data.Core.Extensions;

public static class EntityTypeBuilderExtensions
{
    /// <summary>
    /// Only read by Id&lt;T&gt;, which compares it against the type of the Id property.
    /// </summary>
    private static Type NullableGuid = typeof(Guid?);


    /// <summary>
    /// Defines an ID for an entity
    /// </summary>
    /// <param name="builder"></param>
    /// <param name="idExpression">Key Expression</param>
    /// <typeparam name="T"></typeparam>
    public static void ID<T>(this EntityTypeBuilder<T> builder, System.Linq.Expressions.Expression<Func<T, object?>> idExpression) where T : class
    {
        // The same expression serves as both key and property, so it must point to a single member
        // or to an anonymous object of members.
        builder.HasKey(idExpression);
        // ValueGeneratedOnAdd with no SQL default leaves the value to the provider or to
        // convention, and nothing here checks the property's type.
        builder.Property(idExpression)
            .ValueGeneratedOnAdd()
            ;
    }

    /// <summary>
    /// Returns the property builder so callers can chain further settings onto the Guid? key.
    /// </summary>
    public static PropertyBuilder<Guid?> ID<T>(this EntityTypeBuilder<T> builder) where T : class, IEntityID
    {
        // The cast to object? matches the Expression<Func<T, object?>> overload of HasKey used
        // throughout this class.
        builder.HasKey(e => (object?)e.ID);
        // NEWSEQUENTIALID() is a SQL Server function, so this default only works on that provider.
        // A row inserted with a null ID gets its value from the database.
        return builder.Property(e => e.ID)
            .ValueGeneratedOnAdd()
            .HasDefaultValueSql("NEWSEQUENTIALID()")
            ;
    }

    /// <summary>
    /// Version for entities whose key is named "Id" rather than "ID". The SQL default is added only
    /// when the check below passes.
    /// </summary>
    public static void Id<T>(this EntityTypeBuilder<T> builder) where T : class, IEntityLowerID
    {
        builder.HasKey(e => (object?)e.Id);
        var propertyBuilder = builder.Property(e => e.Id)
            .ValueGeneratedOnAdd()
            ;

        // Only a Guid? key gets the sequential GUID default.
        if (propertyBuilder.Metadata.ClrType == NullableGuid)
        {
			propertyBuilder.HasDefaultValueSql("NEWSEQUENTIALID()")
            ;
        }
    }

    /// <summary>
    /// Defines an ID for an entity
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void StringID<T>(
        this EntityTypeBuilder<T> builder,
        bool isRequired = true,
        int maxLength = 100) where T : class, IStringEntityID
    {
        // String keys get no ValueGeneratedOnAdd or default, so the caller must always supply the
        // value.
        builder.HasKey(e => (object?)e.ID);

        var stringIdProperty = builder.Property(e => e.ID)
            .HasMaxLength(maxLength);
        // When false the nullability is left to convention and is not forced to optional.
        if (isRequired)
        {
            stringIdProperty.IsRequired(true);
        }
    }
    
    /// <summary>
    /// Standard property that defines a name of set max length
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Name<T>(this EntityTypeBuilder<T> builder, bool isRequired = true, int maxLength = 100) where T : class
    {
        // The property is found by the name "Name" instead of by an expression, so the entity must
        // have a string member with exactly that name or EF adds a shadow property.
        var propertyBuilder = builder.Property(typeof(string), "Name")
            .HasMaxLength(maxLength)
            ;

        if (isRequired)
        {
            propertyBuilder.IsRequired(true);
        }
    }

    /// <summary>
    /// Standard property that defines a phone with set max length
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Phone<T>(this EntityTypeBuilder<T> builder, bool isRequired = true, int maxLength = 20) where T : class
    {
        // Works the same way as Name<T>, but on "PhoneNumber", and uses HasPhoneLength so the
        // default length of 20 lives in one place.
        var propertyBuilder = builder.Property(typeof(string), "PhoneNumber")
            .HasPhoneLength(maxLength)
            ;

        if (isRequired)
        {
            propertyBuilder.IsRequired(true);
        }
    }

    /// <summary>
    /// Standard property that defines an email with set max length
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Email<T>(this EntityTypeBuilder<T> builder, bool isRequired = true, int maxLength = 150) where T : class
    {
        // Works the same way on "EmailAddress", with a default length of 150.
        var propertyBuilder = builder.Property(typeof(string), "EmailAddress")
            .HasEmailLength(maxLength)
            ;

        if (isRequired)
        {
            propertyBuilder.IsRequired(true);
        }
    }
    
    /// <summary>
    /// Defines an ID for an entity
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Int32ID<T>(this EntityTypeBuilder<T> builder) where T : class, IInt32EntityID
    {
        // Unlike the Guid keys, no value generation is set here, so integer keys follow EF
        // conventions.
        builder.HasKey(e => (object?)e.ID);
        builder.Property(e => e.ID);
    }
    /// <summary>
    /// Defines an ID for an entity
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Int16ID<T>(this EntityTypeBuilder<T> builder) where T : class, IInt16EntityID
    {
        builder.HasKey(e => (object?)e.ID);
        builder.Property(e => e.ID);
    }
    
    /// <summary>
    /// Standard properties on a model that are used when creating the entry
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Created<T>(this EntityTypeBuilder<T> builder, bool required = true) where T : class, ICreated
    {
        // Both properties get the same required flag, so they are required or optional together.
        builder.CreatedByID(required);
        builder.CreatedDate(required);
    }

    /// <summary>
    /// Defines a property use to track the ID of the user who created the model
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void CreatedByID<T>(this EntityTypeBuilder<T> builder, bool required = true) where T : class, ICreated
    {
        // Constrained to ICreated, but CreatedDate<T> needs ICreatedDate. Created<T> compiles only
        // if ICreated implies ICreatedDate.
        var propertyBuilder = builder.Property(e => e.CreatedByID);

        if (required)
        {
            propertyBuilder.IsRequired(true);
        }
    }

    /// <summary>
    /// Defines a property use to track the date of when the model was created
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void CreatedDate<T>(this EntityTypeBuilder<T> builder, bool required = true) where T : class, ICreatedDate
    {
        // GETUTCDATE() is SQL Server-specific. The database stamps the time in UTC, so an insert
        // that leaves the value unset gets the server's time rather than the app's.
        var propertyBuilder = builder.Property(e => e.CreatedDate)
            .ValueGeneratedOnAdd()
            .HasDefaultValueSql("GETUTCDATE()");

        if (required)
        {
            propertyBuilder.IsRequired(true);
        }
    }

    /// <summary>
    /// Standard properties on a model that are used when updating the entry
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Updated<T>(this EntityTypeBuilder<T> builder) where T : class, IUpdated
    {
        // UpdatedByID and UpdatedDate get no default and no required flag, so the application must
        // set them on every update.
        builder.Property(e => e.UpdatedByID);
        builder.UpdatedDate();
    }

    /// <summary>
    /// Defines a property use to track the date of when the model was updated
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void UpdatedDate<T>(this EntityTypeBuilder<T> builder) where T : class, IUpdatedDate
    {
        builder.Property(e => e.UpdatedDate);
    }

    /// <summary>
    /// Defines the property used to track the date of when the model was modified, which is its
    /// UpdatedDate
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void ModifiedDate<T>(this EntityTypeBuilder<T> builder) where T : class, IUpdatedDate
    {
        builder.UpdatedDate();
    }

    /// <summary>
    /// Standard properties on a model that are used when soft deleting the entry
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void Deleted<T>(this EntityTypeBuilder<T> builder) where T : class, IDeleted
    {
        // Soft delete is shown by these two columns being non-null. The filtered indexes below
        // rely on those column names.
        builder.DeletedByID();
        builder.DeletedDate();
    }

    /// <summary>
    /// Defines a property use to track the ID of the user who deleted the model
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void DeletedByID<T>(this EntityTypeBuilder<T> builder) where T : class, IDeletedBy
    {
        builder.Property(e => e.DeletedByID);
    }

    /// <summary>
    /// Defines a property use to track the date of when the model was deleted
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static void DeletedDate<T>(this EntityTypeBuilder<T> builder) where T : class, IDeletedDate
    {
        builder.Property(e => e.DeletedDate);
    }

    /// <summary>
    /// Defines a custom index for records that are soft deleted
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static IndexBuilder<T> HasSoftDeletedByIndex<T>(this EntityTypeBuilder<T> builder, System.Linq.Expressions.Expression<Func<T, object?>> indexExpression) where T : class, IDeletedBy
    {
        // The filter is raw SQL that names the column DeletedByID literally. Renaming the column
        // or mapping it to another name breaks the index. Only rows that are not soft deleted are
        // indexed.
        return builder.HasIndex(indexExpression).HasFilter("DeletedByID Is Null");
    }
    
    /// <summary>
    /// Defines a custom index for records that are soft deleted
    /// </summary>
    /// <param name="builder"></param>
    /// <typeparam name="T"></typeparam>
    public static IndexBuilder<T> HasSoftDeletedDateIndex<T>(this EntityTypeBuilder<T> builder, System.Linq.Expressions.Expression<Func<T, object?>> indexExpression) where T : class, IDeletedDate
    {
        // Same as above but keyed on DeletedDate, for entities that record a delete date without
        // recording who deleted the row.
        return builder.HasIndex(indexExpression).HasFilter("DeletedDate Is Null");
    }
}
