/*
 * Finds the DbContext behind an EF Core IQueryable by following private internals with reflection.
 * The chain is: query provider, its query compiler, the compiler's query context factory, the
 * factory's dependencies, and their state manager, whose Context is returned. The reflection
 * handles are resolved once into static fields, and GetDbContext checks each of them before
 * walking the chain.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using Microsoft.EntityFrameworkCore.Query.Internal;

namespace CYTARIX.Data.Core.Extensions;
public static class IQueryableExtensions
{
    private static BindingFlags nonPublicInstance = BindingFlags.Instance | BindingFlags.NonPublic;
    /// <summary>
    /// Holds null if EntityQueryProvider has no private field with this name. GetDbContext checks
    /// for that before any read.
    /// </summary>
    private static FieldInfo queryCompilerField = typeof(EntityQueryProvider).GetField("_queryCompiler", nonPublicInstance);
    private static PropertyInfo relationalQueryContextFactoryDependenciesProperty = typeof(RelationalQueryContextFactory).GetProperty("Dependencies", nonPublicInstance);
    private static Type queryContextDependencyType = typeof(DbContext).Assembly.GetType(typeof(Microsoft.EntityFrameworkCore.Query.QueryContextDependencies).FullName);
    private static PropertyInfo queryContextStateManagerProperty = queryContextDependencyType.GetProperty("StateManager", nonPublicInstance | BindingFlags.Public);

    public static DbContext GetDbContext(IQueryable query)
    {
        if (queryCompilerField == null)
        {
            throw new ArgumentNullException(nameof(queryCompilerField));
        }

        if (relationalQueryContextFactoryDependenciesProperty == null)
        {
            throw new ArgumentNullException(nameof(relationalQueryContextFactoryDependenciesProperty));
        }

        if (queryContextDependencyType == null)
        {
            throw new ArgumentNullException(nameof(queryContextDependencyType));
        }

        if (queryContextStateManagerProperty == null)
        {
            throw new ArgumentNullException(nameof(queryContextStateManagerProperty));
        }

        // query.Provider has to be an EntityQueryProvider for this field read to work. A provider
        // from another LINQ source makes GetValue throw.
        Object queryCompiler = queryCompilerField.GetValue(query.Provider);

        if (queryCompiler == null)
        {
            throw new ArgumentNullException(nameof(queryCompiler));
        }

        Object queryContextFactory = queryCompiler.GetType().GetField("_queryContextFactory", nonPublicInstance).GetValue(queryCompiler);
        // This property was looked up on RelationalQueryContextFactory, so only a factory of that
        // type yields its dependencies here.
        Object dependencies = relationalQueryContextFactoryDependenciesProperty.GetValue(queryContextFactory);
        Object stateManagerProperty = queryContextStateManagerProperty.GetValue(dependencies);
        if (stateManagerProperty == null)
        {
            throw new ArgumentNullException(nameof(stateManagerProperty));
        }

        IStateManager? stateManager = (IStateManager)stateManagerProperty;

        // The state manager must belong to a context. Without one, the method throws rather than
        // returning null.
        if (stateManager?.Context == null)
        {
            throw new ArgumentNullException("Context");
        }

        return stateManager.Context;
    }
}
