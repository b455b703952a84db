/*
 * Offers two separate ways to shape the model. The AddRemove methods queue actions in a static
 * list, and ApplyConventions runs each queued action on every entity type of a ModelBuilder and
 * then empties the list, so the queuing calls must come first. UseCustomConventionSet adds an
 * options extension whose ApplyServices registers CustomConventionSetPlugin with EF Core.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Data.Context.EntityFramework;

namespace CYTARIX.Data.Context.Extensions
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Static, so one list is shared by every ModelBuilder and thread. Queued actions apply to
        /// whichever builder calls ApplyConventions next, and queuing the same method twice runs
        /// its action twice.
        /// </summary>
        private static List<Action<IMutableEntityType>> Conventions = new List<Action<IMutableEntityType>>();

        public class CustomConventionSetOptionsExtension : IDbContextOptionsExtension
        {
            private ExtensionInfo? info;

            /// <summary>
            /// Created on first access and cached for later reads.
            /// </summary>
            public DbContextOptionsExtensionInfo Info => info ??= new ExtensionInfo(this);

            public void Validate(IDbContextOptions options)
            {

            }

            public void ApplyServices(IServiceCollection services) => services
                .AddSingleton<IConventionSetPlugin, CustomConventionSetPlugin>();

            private sealed class ExtensionInfo : DbContextOptionsExtensionInfo
            {
                public ExtensionInfo(CustomConventionSetOptionsExtension @extension) : base(@extension)
                {
                }

                public override bool IsDatabaseProvider => false;
                public override string LogFragment => string.Empty;

                public override void PopulateDebugInfo(IDictionary<string, string> debugInfo)
                {
                }

                /// <summary>
                /// The constant hash, together with ShouldUseSameServiceProvider returning true,
                /// lets any option sets holding this extension share one internal service provider.
                /// </summary>
                public override int GetServiceProviderHashCode() => 1234;

                public override bool ShouldUseSameServiceProvider(DbContextOptionsExtensionInfo other)
                {
                    return true;
                }
            }
        }

        public static void AddRemovePluralizeConvention(this ModelBuilder builder)
        {
            // The table name is set to the entity type's DisplayName. For example, an entity class
            // Customer exposed as a Customers set maps to table Customer.
            Conventions.Add(et => et.SetTableName(et.DisplayName()));
        }

        public static void AddRemoveOneToManyCascadeConvention(this ModelBuilder builder)
        {
            // Ownership foreign keys are skipped. ToList copies the matching keys before each one
            // is switched from Cascade to SetNull.
            Conventions.Add(et => et.GetForeignKeys()
                .Where(fk => !fk.IsOwnership && fk.DeleteBehavior == DeleteBehavior.Cascade)
                .ToList()
                .ForEach(fk => fk.DeleteBehavior = DeleteBehavior.SetNull));
        }

        public static void ApplyConventions(this ModelBuilder builder)
        {
            // Only entity types already in the model are visited, so any types added later are not
            // changed. Clearing the list afterwards stops the actions from running again on the
            // next model.
            if (Conventions.Count > 0)
            {
                foreach (IMutableEntityType entityType in builder.Model.GetEntityTypes())
                {
                    foreach (Action<IMutableEntityType> convention in Conventions)
                    {
                        convention(entityType);
                    }
                }
                Conventions.Clear();
            }
        }

        public static DbContextOptionsBuilder UseCustomConventionSet(this DbContextOptionsBuilder optionsBuilder)
        {
            // The extension is added only when it is missing, so calling this again leaves a
            // single copy.
            if (optionsBuilder.Options.FindExtension<CustomConventionSetOptionsExtension>() is null)
                ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(new CustomConventionSetOptionsExtension());

            return optionsBuilder;
        }
    }
}
