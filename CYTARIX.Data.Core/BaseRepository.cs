/*
 * Generic Entity Framework Core repository that stamps audit and tenant fields on entities before
 * saving, and filters reads by soft-delete state and by the signed-in customer. Each public
 * operation gets a new DbContext from the factory facade, and updates attach the caller's own
 * instances instead of reloading them. Before writing, each operation runs a mutation pass
 * (creationMutation, modificationMutation or deletionMutation). The pass reads UserID and
 * CustomerID from the injected IUser and walks nested properties found by reflection. Those
 * property lists are cached per model type in propertyTypes, behind one ReaderWriterLockSlim
 * shared by the three passes and by dontModifyComplexProperties. Lookups by ID and deletes go
 * through GetAll, so its soft-delete and customer filters apply to them as well.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using CYTARIX.Core.Extensions;
using CYTARIX.Data.Base;
using CYTARIX.Data.Core.Authentication;
using CYTARIX.Data.Core.Exceptions;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Core.Services;
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;

namespace CYTARIX.Data.Core;

public partial class BaseRepository<TDbContext> : IBaseRepository
    where TDbContext : DbContext
{
    /// <summary>
    /// Each operation calls CreateDbContext on this at its start, and works only with the context
    /// it gets back from that call.
    /// </summary>
    protected readonly DbContextFactoryFacade<TDbContext> _dbContextFactory;
    /// <summary>
    /// Supplies UserID and CustomerID, which the mutation passes stamp onto entities and GetAll
    /// uses to filter by customer.
    /// </summary>
    protected readonly IUser _user;
    protected readonly Func<StatisticsInterceptorService> _statisticsInterceptorFactory;

    /// <summary>
    /// Messages for the exceptions raised when a mutation pass needs a user or customer and none is
    /// signed in.
    /// </summary>
    public static class ErrorMessages
    {
        public const string MissingUserID = "UserID is missing. Must be authenticated to perform operation.";
        public const string MissingCustomerID = "CustomerID is missing. Must be authenticated to perform operation.";
    }

    /// <summary>
    /// Cached type handles for the IsAssignableTo checks. ienumerableType also matches string,
    /// which is why isEnumerable and dontModifyComplexProperties exclude stringType explicitly.
    /// </summary>
    protected readonly Type stringType = typeof(string);
    protected readonly Type icreatedByType = typeof(ICreatedBy);
    protected readonly Type icreatedDateType = typeof(ICreatedDate);
    protected readonly Type iupdatedByType = typeof(IUpdatedBy);
    protected readonly Type iupdatedDateType = typeof(IUpdatedDate);
    protected readonly Type ideletedByType = typeof(IDeletedBy);
    protected readonly Type ideletedDateType = typeof(IDeletedDate);
    protected readonly Type icustomerIDType = typeof(ICustomerID);
    protected readonly Type ienumerableType = typeof(IEnumerable);
    /// <summary>
    /// string implements IEnumerable over its characters, so without this exclusion text properties
    /// would be treated as collections.
    /// </summary>
    protected bool isEnumerable(Type type) => type.IsAssignableTo(typeof(IEnumerable)) && type != stringType;

    /// <summary>
    /// Guards propertyTypes. Readers take the upgradeable read lock, and populatePropertyTypes
    /// takes the write lock on top of it when a type is missing.
    /// </summary>
    private System.Threading.ReaderWriterLockSlim propertyLock = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Per-instance cache from a model type to its declared public instance properties whose type
    /// is IEnumerable or one of the audit or tenant interfaces. It is filled lazily by
    /// populatePropertyTypes.
    /// </summary>
    private Dictionary<Type, List<PropertyInfo>> propertyTypes = new Dictionary<Type, List<PropertyInfo>>();

    private static Dictionary<Type, bool>? _isUserIDRestricteds = null;
    private static Dictionary<Type, bool> isUserIDRestricteds = ThreadStaticExtensions.InitializeIsNull(_isUserIDRestricteds, () => new Dictionary<Type, bool>());
    private static Dictionary<Type, bool>? _isUserLowerIDRestricteds = null;
    private static Dictionary<Type, bool> isUserLowerIDRestricteds = ThreadStaticExtensions.InitializeIsNull(_isUserLowerIDRestricteds, () => new Dictionary<Type, bool>());
    private static Dictionary<Type, bool>? _isNullabelUserIDRestricteds = null;
    private static Dictionary<Type, bool> isNullabelUserIDRestricteds = ThreadStaticExtensions.InitializeIsNull(_isNullabelUserIDRestricteds, () => new Dictionary<Type, bool>());
    private static Dictionary<Type, bool>? _isCustomerIDRestricteds = null;
    private static Dictionary<Type, bool> isCustomerIDRestricteds = ThreadStaticExtensions.InitializeIsNull(_isCustomerIDRestricteds, () => new Dictionary<Type, bool>());
    private static object _lock = new object();

    public BaseRepository(
        DbContextFactoryFacade<TDbContext> dbContextFactory,
        IUser user, Func<StatisticsInterceptorService> statisticsInterceptorFactory)
    {
        _dbContextFactory = dbContextFactory;
        _user = user;
        _statisticsInterceptorFactory = statisticsInterceptorFactory;
    }

    protected DateTime UtcNow => DateTime.UtcNow;
    /// <summary>
    /// Both IDs are read from the injected user on every access, so they reflect its state at the
    /// moment a query or mutation pass runs.
    /// </summary>
    public Guid? UserID => _user.UserID;
    public Guid? CustomerID => _user.CustomerID;
    public string StripeCustomerID => _user.StripeCustomerID;

    /// <summary>
    /// Passes plain DbContext as the context type, so the cast in the general overload always
    /// succeeds.
    /// </summary>
    public IQueryable<TModel> GetAll<TModel>(bool includeSoftDeleted = false)
        where TModel : class
        => GetAll<DbContext, TModel>(null, includeSoftDeleted);

    /// <summary>
    /// Leaves out soft-deleted rows (DeletedByID or DeletedDate set) unless includeSoftDeleted is
    /// given, and limits entities with a CustomerID to the signed-in user's customer; without a
    /// customer only rows with no CustomerID match. queryOptions, such as includes or paging, is
    /// applied last.
    /// </summary>
    public IQueryable<TModel> GetAll<CDbContext, TModel>(Func<CDbContext, IQueryable<TModel>, IQueryable<TModel>> queryOptions, bool includeSoftDeleted = false)
        where CDbContext : DbContext
        where TModel : class
    {
        var modelType = typeof(TModel);
        var dbContext = _dbContextFactory.CreateDbContext();
        // The query is only composed here and runs when the caller enumerates it. It stays bound
        // to the context created on the line above.
        IQueryable<TModel> query = dbContext.Set<TModel>();
        if (!includeSoftDeleted && modelType.IsAssignableTo(ideletedByType))
        {
            query = query.Where(entity => ((IDeletedBy)entity).DeletedByID == null);
        }
        if (!includeSoftDeleted && modelType.IsAssignableTo(ideletedDateType))
        {
            query = query.Where(entity => ((IDeletedDate)entity).DeletedDate == null);
        }
        if (modelType.IsAssignableTo(icustomerIDType))
        {
            // The current customer is read once into a local, and the filter compares against that
            // value.
            var customerID = CustomerID;
            query = query.Where(entity => ((ICustomerID)entity).CustomerID == customerID);
        }
        // The double cast hands queryOptions the created context as CDbContext. It throws
        // InvalidCastException if that context is not a CDbContext. With no queryOptions, the
        // filtered set is returned as is.
        return queryOptions == null ? query : queryOptions((CDbContext)(DbContext)dbContext, query);
    }

    /// <summary>
    /// Opens a transaction on a context created just for it, and returns it for the caller to
    /// commit or roll back.
    /// </summary>
    public IDbContextTransaction BeginTransaction()
    {
        var dbContext = _dbContextFactory.CreateDbContext();
        return dbContext.Database.BeginTransaction();
    }

    /// <summary>
    /// Single-model add with no sub-entity. Passing requireCreated false lets it run without a
    /// signed-in user or customer.
    /// </summary>
    public async Task<EntityEntry<TModel>> AddAsync<TModel>(TModel model, CancellationToken? cancellationToken = default, bool requireCreated = true)
        where TModel : class
    {
        return await AddAsync<TModel, object>(model, null, cancellationToken: cancellationToken, requireCreated: requireCreated);
    }

    /// <summary>
    /// Lazy batch add: nothing is saved until the result is enumerated. Each model is then added
    /// and saved in its own call, so a failure partway through leaves the earlier models stored.
    /// </summary>
    public IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken, params TModel[] models)
        where TModel : class
    {
        async IAsyncEnumerable<EntityEntry<TModel>> Entities([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken, params TModel[] models)
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object>(model, null, null, cancellationToken);
            }
        }
        return Entities(cancellationToken, models);
    }
    /// <summary>
    /// Same lazy, one-at-a-time add as above, with requireCreated passed through to each call.
    /// </summary>
    public IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken, bool requireCreated, params TModel[] models)
        where TModel : class
    {
        async IAsyncEnumerable<EntityEntry<TModel>> Entities([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken, bool requireCreated, params TModel[] models)
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object>(model, null, null, cancellationToken, requireCreated);
            }
        }
        return Entities(cancellationToken, requireCreated, models);
    }
    public IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(bool requireCreated, params TModel[] models)
        where TModel : class
    {
        async IAsyncEnumerable<EntityEntry<TModel>> Entities(bool requireCreated, params TModel[] models)
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object>(model, null, null, requireCreated: requireCreated);
            }
        }

        return Entities(requireCreated, models);
    }
    /// <summary>
    /// Uses the defaults: requireCreated true and no cancellation token.
    /// </summary>
    public IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(params TModel[] models)
        where TModel : class
    {
        async IAsyncEnumerable<EntityEntry<TModel>> Entities(params TModel[] models)
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object>(model);
            }
        }

        return Entities(models);
    }

    /// <summary>
    /// Pairs models and sub-models by position, and each subModel[i] is saved before model[i]. The
    /// length check runs when enumeration starts, not at this call. For example, 3 models with 2
    /// sub-models throw on the first MoveNextAsync, before anything is saved. No modelMapping is
    /// passed.
    /// </summary>
    public IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(IEnumerable<TModel> models, IEnumerable<TSubModel> subModels, CancellationToken? cancellationToken = default, bool requireCreated = true)
        where TModel : class
        where TSubModel : class
    {
        async IAsyncEnumerable<EntityEntry<TModel>> Entities(IEnumerable<TModel> models, IEnumerable<TSubModel> subModels, CancellationToken? cancellationToken, bool requireCreated)
        {
            var modelArray = models.ToArray();
            var subModelArray = subModels.ToArray();
            if (modelArray.Length != subModelArray.Length)
            {
                throw new InvalidOperationException($"Provided {modelArray.Length} models and {subModelArray.Length} subModels. Must be equal.");
            }

            for (int i = 0; i < modelArray.Length; i++)
            {
                var model = modelArray[i];
                var subModel = subModelArray[i];
                yield return await AddAsync<TModel, TSubModel>(model, subModel, null, cancellationToken, requireCreated);
            }
        }

        return Entities(models, subModels, cancellationToken, requireCreated);
    }

    /// <summary>
    /// Adds the sub-model first, then the model, through the same context but in two separate
    /// SaveChanges calls. If the model fails after the sub-model was saved, the sub-model stays
    /// stored.
    /// </summary>
    public async Task<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(TModel model, TSubModel? subModel = null, Action<TSubModel, TModel>? modelMapping = null, CancellationToken? cancellationToken = default, bool requireCreated = true)
        where TModel : class
        where TSubModel : class
    {
        // Stamping runs before any database work. With requireCreated, a missing user or customer
        // therefore throws before anything is added.
        if (subModel != null)
        {
            creationMutation(subModel, requireCreated: requireCreated);
        }
        creationMutation(model, requireCreated: requireCreated);
        var dbContext = _dbContextFactory.CreateDbContext();
        if (subModel != null)
        {
            // Any failure in this block, including the zero-row result, reaches the caller as
            // SubEntityUpdateFailedException wrapping the original exception.
            try
            {
                if (cancellationToken.HasValue)
                {
                    await dbContext.Set<TSubModel>().AddAsync(subModel, cancellationToken.Value);
                }
                else
                {
                    await dbContext.Set<TSubModel>().AddAsync(subModel);
                }

                var adds = await SaveChangesAsync(dbContext, cancellationToken);
                if (adds == 0)
                {
                    throw new EntityCreateFailedException<TModel>();
                }
            }
            catch (Exception subEntityException)
            {
                throw new SubEntityUpdateFailedException<TModel, TSubModel>(model, subEntityException);
            }

            // The mapping runs after the sub-model is saved, so it sees the sub-model as it stands
            // after that save. A null mapping skips this step.
            try
            {
                modelMapping?.Invoke(subModel, model);
            }
            catch (Exception subEntityMappingException)
            {
                throw new SubEntityMappingFailedException<TModel, TSubModel>(model, subEntityMappingException);
            }
        }

        // The zero-row EntityCreateFailedException thrown here is caught by this block's own
        // handler and rethrown wrapped in a new EntityCreateFailedException, as is any other
        // failure.
        try
        {
            EntityEntry<TModel>? entityEntry = null;
            if (cancellationToken.HasValue)
            {
                entityEntry = await dbContext.Set<TModel>().AddAsync(model, cancellationToken.Value);
            }
            else
            {
                entityEntry = await dbContext.Set<TModel>().AddAsync(model);
            }

            var adds = await SaveChangesAsync(dbContext, cancellationToken);
            if (adds == 0)
            {
                throw new EntityCreateFailedException<TModel>();
            }
            return entityEntry;
        }
        catch (Exception exception)
        {
            throw new EntityCreateFailedException<TModel>(exception);
        }
    }

    /// <summary>
    /// For IEntityLowerID models, whose key is Id. A null Id throws ArgumentNullException before
    /// any context is created.
    /// </summary>
    public Task<int> DeleteLowerAsync<TModel>(TModel model, CancellationToken cancellationToken = default)
        where TModel : class, IEntityLowerID
    {
        if (!model.Id.HasValue)
        {
            throw new ArgumentNullException(nameof(model.Id));
        }
        return DeleteAsync<TModel>(model.Id.Value, cancellationToken);
    }

    /// <summary>
    /// Same as above for IEntityID models keyed by ID.
    /// </summary>
    public Task<int> DeleteAsync<TModel>(TModel model, CancellationToken cancellationToken = default)
        where TModel : class, IEntityID
    {
        if (!model.ID.HasValue)
        {
            throw new ArgumentNullException(nameof(model.ID));
        }
        return DeleteAsync<TModel>(model.ID.Value, cancellationToken);
    }

    /// <summary>
    /// Deletes models one at a time, each in its own call, and checks the token before each one. A
    /// model with a null ID fails at .Value with InvalidOperationException.
    /// </summary>
    public async IAsyncEnumerable<int> DeleteAsync<TModel>(IEnumerable<TModel> models, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken = default)
        where TModel : class, IEntityID
    {
        foreach (var model in models)
        {
            cancellationToken.ThrowIfCancellationRequested();
            yield return await DeleteAsync<TModel>(model.ID!.Value, cancellationToken);
        }
    }

    /// <summary>
    /// Returns the SaveChanges row count, or 0 when no row visible through FindByIdAsync has this
    /// ID.
    /// </summary>
    public async Task<int> DeleteAsync<TModel>(Guid Id, CancellationToken cancellationToken = default)
        where TModel : class
    {
        var dbContext = _dbContextFactory.CreateDbContext();
        var dbSet = dbContext.Set<TModel>();
        // This goes through FindByIdAsync, which excludes soft-deleted rows and other customers'
        // rows and gives null for a missing one. An already soft-deleted record is therefore
        // looked up as missing, and two live rows with the same ID raise DuplicateEntityException.
        var entity = await FindByIdAsync<TModel>(Id, false, cancellationToken);
        if (entity != null)
        {
            // Tenant check. An ICustomerID entity is deleted only when the signed-in customer is
            // known, the entity carries a customer, and the two match. An unauthenticated caller,
            // an entity with no customer, and another customer's entity each raise their own
            // exception, where the lookup above has not already left the row out.
            if (entity is ICustomerID customerID)
            {
                if (!CustomerID.HasValue)
                {
                    throw new UnauthorizedAccessException("Deletion of ICustomerID entity must be authenticated.");
                }
                if (!customerID.CustomerID.HasValue)
                {
                    throw new EntityMissingCustomerIDException<TModel>(CustomerID.Value);
                }
                if (customerID.CustomerID.Value != CustomerID.Value)
                {
                    throw new UnauthorizedDeleteException<TModel>(CustomerID.Value, customerID.CustomerID.GetValueOrDefault(), $"Delete of {nameof(ICustomerID)} entity {typeof(TModel).Name} cannot be deleted. Entity CustomerID is {customerID.CustomerID.Value} does not match {CustomerID.Value}.");
                }
            }

            // Attaching starts tracking the loaded instance in this context, which is separate
            // from the one FindByIdAsync read through; the entity's state is then set to Modified
            // for a soft delete or Deleted for a hard removal.
            dbSet.Attach(entity);
            // True means a soft-delete stamp was applied and the row is saved as an update. False
            // means the entity has neither IDeletedBy nor IDeletedDate, and the row is physically
            // removed.
            var mutationDeletion = deletionMutation(entity);
            if (mutationDeletion)
            {
                // for deletion mutations (setting deletion property in entity) updates the whole object if found.
                dbContext.Entry(entity).State = EntityState.Modified;
            }
            else
            {
                // for hard removals we don't use the attached version.
                dbSet.Remove(entity);
            }

            int deletes = await SaveChangesAsync(dbContext, cancellationToken);
            // A zero count is reported as EntityUpdateFailedException and rethrown unwrapped,
            // unlike in the add and update paths.
            if (deletes == 0)
            {
                throw new EntityUpdateFailedException<TModel>(entity, null);
            }
            return deletes;
        }
        return 0;
    }

    /// <summary>
    /// Forwards to the array overload with updateRootOnly false, so all the entities share one
    /// context and one SaveChanges.
    /// </summary>
    public Task<int> UpdateAsync<TModel>(CancellationToken cancellationToken, params TModel[] updatedEntities)
        where TModel : class
        => UpdateAsync<TModel>(cancellationToken, updatedEntities, false);

    /// <summary>
    /// Saves each entity separately through the single-entity path and sums the counts. For
    /// example, three entities that each write one row return 3. A failure stops the loop, and the
    /// entities before it stay saved.
    /// </summary>
    public async Task<int> UpdateAsync<TModel>(IEnumerable<TModel> updatedEntities, bool updateRootOnly = false)
        where TModel : class
    {
        int updates = 0;
        foreach (var entity in updatedEntities)
        {
            int update = await UpdateAsync<TModel>(CancellationToken.None, new[] { entity }, updateRootOnly);
            updates += update;
        }
        return updates;
    }
    /// <summary>
    /// Same as above, but the caller's token is passed to every save.
    /// </summary>
    public async Task<int> UpdateAsync<TModel>(CancellationToken cancellationToken, IEnumerable<TModel> updatedEntities, bool updateRootOnly = false)
        where TModel : class
    {
        int updates = 0;
        foreach (var entity in updatedEntities)
        {
            int update = await UpdateAsync<TModel>(cancellationToken, new[] { entity }, updateRootOnly);
            updates += update;
        }
        return updates;
    }
    public async Task<int> UpdateAsync<TModel>(TModel[] updatedEntities, bool updateRootOnly)
        where TModel : class
    {
        return await UpdateAsync<TModel>(CancellationToken.None, updatedEntities, updateRootOnly);
    }
    public async Task<int> UpdateAsync<TModel>(params TModel[] updatedEntities)
        where TModel : class
    {
        return await UpdateAsync<TModel>(CancellationToken.None, updatedEntities, false);
    }

    /// <summary>
    /// Used when updateRootOnly is set. After the entry has been marked Modified, it clears the
    /// modified flag on cached collection and class-typed members, so those members are left out of
    /// what SaveChanges writes.
    /// </summary>
    private void dontModifyComplexProperties(EntityEntry entry, Type modelType)
    {
        // The list is used after the lock is released. Entries are only added to propertyTypes and
        // never replaced or removed, so the reference stays valid.
        propertyLock.EnterUpgradeableReadLock();
        if (!propertyTypes.TryGetValue(modelType, out var properties))
        {
            populatePropertyTypes(modelType, out properties);
        }
        propertyLock.ExitUpgradeableReadLock();

        // Reads as (collection and not string) or IsClassType. Only cached properties are
        // considered, and those are typed as IEnumerable or as an audit or tenant interface.
        foreach (var property in properties.Where(p => p.PropertyType.IsAssignableTo(ienumerableType) && !p.PropertyType.IsAssignableTo(stringType) || p.PropertyType.IsClassType()))
        {
            // A member may be a mapped scalar property or a navigation in the EF model. Each kind
            // is looked up separately, and a member that is neither is left alone.
            var propertyEntry = entry.Metadata.FindProperty(property.Name);
            if (propertyEntry != null)
            {
                var memberEntry = entry.Property(property.Name);
                memberEntry.IsModified = false;
            }
            var collectionEntry = entry.Metadata.FindNavigation(property.Name);
            if (collectionEntry != null)
            {
                var memberEntry = entry.Navigation(property.Name);
                memberEntry.IsModified = false;
            }
        }
    }

    /// <summary>
    /// Core update path. It stamps each entity, attaches it to a new context, marks the whole entry
    /// Modified so every mapped column is written, then saves once for the whole array.
    /// </summary>
    public async Task<int> UpdateAsync<TModel>(CancellationToken cancellationToken, TModel[] updatedEntities, bool updateRootOnly)
        where TModel : class
    {
        void setModifications(TModel model) => modificationMutation(model, updateRootOnly);

        var updateEntities = updatedEntities.ToList();
        var dbContext = _dbContextFactory.CreateDbContext();
        var dbSet = dbContext.Set<TModel>();


        // An empty array is rejected with ArgumentNullException, after the context has already
        // been created.
        if (updatedEntities.Length == 0)
        {
            throw new ArgumentNullException(nameof(updatedEntities));
        }
        else if (updatedEntities.Length > 1) // bulk update
        {
            // Stamping runs before attaching, so the stamped values are part of what gets written.
            updateEntities.ForEach(setModifications);

            // AttachRange also attaches related entities reachable from the roots. Marking each
            // root Modified afterwards leaves those related entities in the state Attach gave
            // them.
            dbSet.AttachRange(updatedEntities);
            foreach (var entity in updatedEntities)
            {
                var entry = dbContext.Entry(entity);
                entry.State = EntityState.Modified;

                if (updateRootOnly)
                {
                    dontModifyComplexProperties(entry, typeof(TModel));
                }
            }
        }
        else
        {
            var updatedEntity = updatedEntities.First();
            modificationMutation(updatedEntity, updateRootOnly);
            dbSet.Attach(updatedEntity);
            var entry = dbContext.Entry(updatedEntity);
            entry.State = EntityState.Modified;

            if (updateRootOnly)
            {
                dontModifyComplexProperties(entry, typeof(TModel));
            }
        }

        // A zero row count throws EntityCreateFailedException, which the catch below wraps in
        // another. Callers therefore see EntityCreateFailedException for every failure of this
        // save.
        try
        {
            int updates = await SaveChangesAsync(dbContext, cancellationToken);
            if (updates == 0)
            {
                throw new EntityCreateFailedException<TModel>();
            }
            return updates;
        }
        catch (Exception exception)
        {
            throw new EntityCreateFailedException<TModel>(exception);
        }
    }

    /// <summary>
    /// A null name throws ArgumentNullException with the parameter name "Name". When no row
    /// matches, FirstAsync throws InvalidOperationException.
    /// </summary>
    public async ValueTask<T> FindByNameAsync<T>(string entityName, CancellationToken? cancellationToken = default)
        where T : class, IEntityName
    {
        if (entityName == null)
        {
            throw new System.ArgumentNullException("Name", $"Entity {typeof(T)} has null {nameof(entityName)}");
        }
        var dbContext = _dbContextFactory.CreateDbContext();
        var entityDbSet = dbContext.Set<T>();
        return await findByNameAsync(entityName, entityDbSet, cancellationToken);
    }

    /// <summary>
    /// Queries the set directly instead of through GetAll, so soft-deleted rows are not filtered
    /// out. For ICustomerID types, CustomerID.Value throws if no customer is signed in. A null
    /// token becomes the default, non-cancelable token.
    /// </summary>
    protected async ValueTask<T> findByNameAsync<T>(string name, DbSet<T> dbSet, CancellationToken? cancellationToken = default)
        where T : class, IEntityName
    {

        if (typeof(T).IsAssignableTo(icustomerIDType))
        {
            return await dbSet.FirstAsync((e) => e.Name == name && ((ICustomerID)e).CustomerID == CustomerID.Value, cancellationToken.GetValueOrDefault());
        }
        return await dbSet.FirstAsync((e) => e.Name == name, cancellationToken.GetValueOrDefault());
    }

    /// <summary>
    /// Matches on IEntityID.ID when the type implements it, otherwise on IEntityLowerID.Id. All
    /// matches are loaded so duplicates can be detected: more than one live match throws, and none
    /// returns null. With includeSoftDeleted true, the count check is skipped and the first match
    /// is returned.
    /// </summary>
    public async ValueTask<TModel?> FindByIdAsync<TModel>(Guid Id, bool includeSoftDeleted = false, CancellationToken cancellationToken = default)
        where TModel : class
    {
        //Get all entities with the given ID (this should be unique even with soft delete)
        var modelType = typeof(TModel);
        var entities = modelType.IsAssignableTo(typeof(IEntityID))
            ? await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => ((IEntityID)entity!).ID == Id), includeSoftDeleted).ToListAsync(cancellationToken)
            : await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => ((IEntityLowerID)entity!).Id == Id), includeSoftDeleted).ToListAsync(cancellationToken);

        if (entities.Count > 1 && !includeSoftDeleted)
        {
            throw new DuplicateEntityException<TModel>();
        }
        return entities.FirstOrDefault();
    }

    /// <summary>
    /// Same lookup as FindByIdAsync, except that when nothing matches, First throws
    /// InvalidOperationException instead of returning null.
    /// </summary>
    protected async ValueTask<TModel> findByIDAsync<TModel>(Guid ID, bool includeSoftDeleted = false, CancellationToken cancellationToken = default)
        where TModel : class
    {
        //Get all entities with the given ID (this should be unique even with soft delete)
        var modelType = typeof(TModel);
        var entities = modelType.IsAssignableTo(typeof(IEntityID))
            ? await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => ((IEntityID)entity!).ID == ID), includeSoftDeleted).ToListAsync(cancellationToken)
            : await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => ((IEntityLowerID)entity!).Id == ID), includeSoftDeleted).ToListAsync(cancellationToken);

        if (entities.Count > 1 && !includeSoftDeleted)
        {
            throw new DuplicateEntityException<TModel>();
        }
        return entities.First();
    }


    /// <summary>
    /// This and the next two overloads serve numeric keys through IEntityID&lt;long&gt;,
    /// IEntityID&lt;int&gt; and IEntityID&lt;short&gt;. They follow the same duplicate and no-match
    /// rules as the Guid form.
    /// </summary>
    protected async ValueTask<TModel> findByIDAsync<TModel>(long Id, bool includeSoftDeleted = false, CancellationToken cancellationToken = default)
        where TModel : class, IEntityID<long>
    {
        //Get all entities with the given ID (this should be unique even with soft delete)
        var entities = await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => entity.ID == Id), includeSoftDeleted).ToListAsync(cancellationToken);

        if (entities.Count > 1 && !includeSoftDeleted)
        {
            throw new DuplicateEntityException<TModel>();
        }
        return entities.First();
    }

    protected async ValueTask<TModel> findByIDAsync<TModel>(int Id, bool includeSoftDeleted = false, CancellationToken cancellationToken = default)
        where TModel : class, IEntityID<int>
    {
        //Get all entities with the given ID (this should be unique even with soft delete)
        var entities = await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => entity.ID == Id), includeSoftDeleted).ToListAsync(cancellationToken);

        if (entities.Count > 1 && !includeSoftDeleted)
        {
            throw new DuplicateEntityException<TModel>();
        }
        return entities.First();
    }

    protected async ValueTask<TModel> findByIDAsync<TModel>(short Id, bool includeSoftDeleted = false, CancellationToken cancellationToken = default)
        where TModel : class, IEntityID<short>
    {
        //Get all entities with the given ID (this should be unique even with soft delete)
        var entities = await GetAll<TDbContext, TModel>((context, query) => query.Where(entity => entity.ID == Id), includeSoftDeleted).ToListAsync(cancellationToken);

        if (entities.Count > 1 && !includeSoftDeleted)
        {
            throw new DuplicateEntityException<TModel>();
        }
        return entities.First();
    }

    /// <summary>
    /// A null token calls the parameterless SaveChangesAsync, otherwise the token is passed
    /// through. The result is the number of state entries written.
    /// </summary>
    protected async Task<int> SaveChangesAsync(DbContext dbContext, CancellationToken? cancellationToken = default)
    {
        if (cancellationToken.HasValue)
        {
            return await dbContext.SaveChangesAsync(cancellationToken.Value);
        }
        else
        {
            return await dbContext.SaveChangesAsync();
        }
    }

    /// <summary>
    /// Stamps CustomerID and CreatedByID from the signed-in user onto the model and then onto its
    /// cached navigation properties, the elements of collections included. Recursion stops past depth 4, so a graph nested deeper, or a
    /// cycle, is cut off there. With requireCreated false, a missing user or customer leaves the
    /// fields as they are instead of throwing.
    /// </summary>
    protected void creationMutation(object? model, bool requireCreated, int stack = 1)
    {
        // stack is the current depth: the root is 1 and its property values are 2. Values at depth
        // 5 or deeper are not visited, and the elements of a collection stay at the collection's
        // depth.
        if (stack > 4)
        {
            return;
        }

        if (model == null)
        {
            return;
        }
        // A collection navigation is stamped element by element.
        if (model is IEnumerable items && isEnumerable(model.GetType()))
        {
            foreach (var item in items)
            {
                creationMutation(item, requireCreated, stack);
            }
            return;
        }
        // Whenever a customer is known, it overwrites any CustomerID the caller already set on the
        // model.
        if (model is ICustomerID customerID)
        {
            if (CustomerID == null)
            {
                if (requireCreated)
                {
                    throw new InvalidOperationException(ErrorMessages.MissingCustomerID);
                }
            }
            else
            {
                customerID.CustomerID = CustomerID!.Value;
            }
        }
        // Same rule for CreatedByID with the signed-in user. ICreatedDate values are not stamped
        // in this method.
        if (model is ICreatedBy createdBy)
        {
            if (UserID == null)
            {
                if (requireCreated)
                {
                    throw new InvalidOperationException(ErrorMessages.MissingUserID);
                }
            }
            else
            {
                createdBy.CreatedByID = UserID!.Value;
            }
        }

        var modelType = model.GetType();
        // before we leave, iterate all properties
        propertyLock.EnterUpgradeableReadLock();
        if (!propertyTypes.TryGetValue(modelType, out var properties))
        {
            populatePropertyTypes(modelType, out properties);
        }
        propertyLock.ExitUpgradeableReadLock();

        // Children are visited only when at least one cached property passes the filter below. The
        // recursion then goes into the values of all cached properties, not just the matching
        // ones.
        if (properties.Count > 0)
        {
            foreach (var property in properties.Where(p => p.PropertyType.IsAssignableTo(icreatedByType) || p.PropertyType.IsAssignableTo(icreatedDateType) || isEnumerable(p.PropertyType)))
            {
                properties.ForEach(p => creationMutation(p.GetValue(model), requireCreated, stack + 1));
            }
        }
    }

    /// <summary>
    /// Stamps UpdatedByID with the signed-in user and UpdatedDate with the current UTC time. Unless
    /// updateRootOnly is set, it then recurses into cached property values up to depth 4. Unlike
    /// creationMutation there is no opt-out: an IUpdatedBy model with no signed-in user always
    /// throws. A collection value is not expanded element by element here.
    /// </summary>
    protected void modificationMutation(object? model, bool updateRootOnly, int stack = 1)
    {
        if (stack > 4)
        {
            return;
        }

        if (model == null)
        {
            return;
        }
        if (model is IUpdatedBy updatedBy)
        {
            if (UserID == null)
            {
                throw new InvalidOperationException(ErrorMessages.MissingUserID);
            }
            updatedBy.UpdatedByID = UserID.Value;
        }
        if (model is IUpdatedDate updatedDate)
        {
            updatedDate.UpdatedDate = DateTime.UtcNow;
        }
        if (!updateRootOnly)
        {
            var modelType = model.GetType();
            propertyLock.EnterUpgradeableReadLock();
            if (!propertyTypes.TryGetValue(modelType, out var properties))
            {
                populatePropertyTypes(modelType, out properties);
            }
            propertyLock.ExitUpgradeableReadLock();

            if (properties.Count > 0)
            {
                foreach (var property in properties.Where(p => p.PropertyType.IsAssignableTo(iupdatedByType) || p.PropertyType.IsAssignableTo(iupdatedDateType)))
                {
                    properties.ForEach(p => modificationMutation(p.GetValue(model), false, stack + 1));
                }
            }
        }
    }

    /// <summary>
    /// Soft-delete stamping. An entity implementing both IDeletedBy and IDeletedDate gets
    /// DeletedByID and DeletedDate set. A second delete of an already stamped entity throws
    /// EntityOperationRepeatedException instead of overwriting who or when.
    /// </summary>
    protected bool deletionMutation(object? model)
    {
        if (model == null)
        {
            return false;
        }
        // An entity with only IDeletedBy gets just DeletedByID. This stamp needs a signed-in user
        // and otherwise throws AuthenticatedUserRequiredException.
        if (model is IDeletedBy deletedBy)
        {
            if (UserID == null)
            {
                throw new AuthenticatedUserRequiredException(ErrorMessages.MissingUserID);
            }
            if (deletedBy.DeletedByID.HasValue)
            {
                throw new EntityOperationRepeatedException("Delete");
            }
            deletedBy.DeletedByID = UserID.Value;
            if (model is IDeletedDate deletedByDate)
            {
                deletedByDate.DeletedDate = DateTime.UtcNow;
            }
            return true;
        }
        // A soft delete by date alone needs no signed-in user.
        if (model is IDeletedDate deletedDate)
        {
            if (deletedDate.DeletedDate.HasValue)
            {
                throw new EntityOperationRepeatedException("Delete");
            }
            deletedDate.DeletedDate = DateTime.UtcNow;
            return true;
        }

        // When the root has neither interface, nested values are stamped in memory, but the result
        // stays false, so DeleteAsync still removes the root. This recursion has no depth limit.
        var modelType = model.GetType();
        propertyLock.EnterUpgradeableReadLock();
        if (!propertyTypes.TryGetValue(modelType, out var properties))
        {
            populatePropertyTypes(modelType, out properties);
        }
        propertyLock.ExitUpgradeableReadLock();

        if (properties.Count > 0)
        {
            foreach (var property in properties.Where(p => p.PropertyType.IsAssignableTo(ideletedByType) || p.PropertyType.IsAssignableTo(ideletedDateType)))
            {
                properties.ForEach(p => deletionMutation(p.GetValue(model)));
            }
        }
        return false;
    }

    /// <summary>
    /// Builds and caches the property list for modelType. Every caller holds the upgradeable read
    /// lock, and the write lock is taken on top of it. The ContainsKey check keeps a type from
    /// being added twice. DeclaredOnly leaves out properties inherited from base classes, and
    /// string properties are included because string is IEnumerable.
    /// </summary>
    private void populatePropertyTypes(Type modelType, out List<PropertyInfo> properties)
    {
        propertyLock.EnterWriteLock();
        if (!propertyTypes.ContainsKey(modelType))
        {
            var list = modelType.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).Where(p => p.PropertyType.IsAssignableTo(ienumerableType)
                || p.PropertyType.IsAssignableTo(icreatedByType)
                || p.PropertyType.IsAssignableTo(icreatedDateType)
                || p.PropertyType.IsAssignableTo(iupdatedByType)
                || p.PropertyType.IsAssignableTo(iupdatedDateType)
                || p.PropertyType.IsAssignableTo(ideletedByType)
                || p.PropertyType.IsAssignableTo(ideletedDateType)
                || p.PropertyType.IsAssignableTo(icustomerIDType)).ToList();
            propertyTypes.Add(modelType, list);
        }
        // The out list is the cached instance itself, shared by every caller and mutation pass for
        // this type.
        properties = propertyTypes[modelType];
        propertyLock.ExitWriteLock();
    }
}
