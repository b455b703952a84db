/*
 * Builds Entity Framework Core's SQL Server convention set, then empties 32 of its event lists, so
 * none of the provider's conventions run when entity types, keys, foreign keys, indexes,
 * properties, navigations, skip navigations or model annotations are added, changed or removed.
 * Any convention list not cleared here keeps the provider's defaults.
 */
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Storage;

namespace CYTARIX.Data.Context
{
    public class CustomSqlServerConventionSetBuilder : Microsoft.EntityFrameworkCore.Metadata.Conventions.SqlServerConventionSetBuilder
    {
        /// <summary>
        /// Passes all three dependency objects to the base builder unchanged and adds no state of
        /// its own.
        /// </summary>
        public CustomSqlServerConventionSetBuilder(
            ProviderConventionSetBuilderDependencies dependencies,
            RelationalConventionSetBuilderDependencies relationalDependencies,
            ISqlGenerationHelper sqlGenerationHelper)
            : base(dependencies, relationalDependencies, sqlGenerationHelper)
        {
        }

        public override ConventionSet CreateConventionSet()
        {
            // The base call must come first because it fills the lists. Clearing before it would
            // have nothing to remove, and the base call would then add the defaults back.
            var conventionSet = base.CreateConventionSet();

            // Clear empties a whole list, so there is no selective removal. Any convention that
            // only one of these lists holds no longer runs for that event.
            conventionSet.EntityTypeAddedConventions.Clear();
            conventionSet.EntityTypeAnnotationChangedConventions.Clear();
            conventionSet.EntityTypeBaseTypeChangedConventions.Clear();
            conventionSet.EntityTypeMemberIgnoredConventions.Clear();
            conventionSet.EntityTypePrimaryKeyChangedConventions.Clear();
            conventionSet.ForeignKeyAddedConventions.Clear();
            conventionSet.ForeignKeyAnnotationChangedConventions.Clear();
            conventionSet.ForeignKeyDependentRequirednessChangedConventions.Clear();
            conventionSet.ForeignKeyRequirednessChangedConventions.Clear();
            conventionSet.ForeignKeyUniquenessChangedConventions.Clear();
            conventionSet.IndexAddedConventions.Clear();
            conventionSet.IndexAnnotationChangedConventions.Clear();
            conventionSet.IndexRemovedConventions.Clear();
            conventionSet.IndexUniquenessChangedConventions.Clear();
            conventionSet.KeyAddedConventions.Clear();
            conventionSet.KeyAnnotationChangedConventions.Clear();
            conventionSet.KeyRemovedConventions.Clear();
            conventionSet.ModelAnnotationChangedConventions.Clear();
            // With this list empty, no provider convention runs when the model is first
            // initialized.
            conventionSet.ModelInitializedConventions.Clear();
            conventionSet.NavigationAddedConventions.Clear();
            conventionSet.NavigationAnnotationChangedConventions.Clear();
            conventionSet.NavigationRemovedConventions.Clear();
            conventionSet.PropertyAddedConventions.Clear();
            conventionSet.PropertyAnnotationChangedConventions.Clear();
            conventionSet.PropertyFieldChangedConventions.Clear();
            conventionSet.PropertyNullabilityChangedConventions.Clear();
            conventionSet.PropertyRemovedConventions.Clear();
            conventionSet.SkipNavigationAddedConventions.Clear();
            conventionSet.SkipNavigationAnnotationChangedConventions.Clear();
            conventionSet.SkipNavigationForeignKeyChangedConventions.Clear();
            conventionSet.SkipNavigationInverseChangedConventions.Clear();
            conventionSet.SkipNavigationRemovedConventions.Clear();

            // Returns the same ConventionSet instance the base built, modified in place rather
            // than copied.
            return conventionSet;
        }
    }
}
