using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using CYTARIX.Core.Extensions;
using CYTARIX.Data.Base;
using CYTARIX.Data.Core.Authentication;
using CYTARIX.Data.Core.Exceptions;
using CYTARIX.Data.Core.Services;
using System.Linq.Expressions;
using System.Reflection;

namespace CYTARIX.Data.Core
{
    public partial class BaseRepository : IBaseRepository
    {
        protected readonly IDbContextFactory<DbContext> _dbContextFactory;
        protected readonly IUser _user;
        protected readonly Func<StatisticsInterceptorService> _statisticsInterceptorFactory;
        protected DateTime UtcNow => DateTime.UtcNow;
        public Guid? UserID => _user.UserID;
        public Guid? CustomerID => _user.CustomerID;
        public string? StripeCustomerID => _user.StripeCustomerID;
        protected readonly Type icreatedByType = typeof(ICreatedBy);
        protected readonly Type icreatedDateType = typeof(ICreatedDate);
        protected readonly Type iupdatedByType = typeof(IUpdatedBy);
        protected readonly Type iupdatedDateType = typeof(IUpdatedDate);
        protected readonly Type ideletedByType = typeof(IDeletedBy);
        protected readonly Type ideletedDateType = typeof(IDeletedDate);
        protected readonly Type icustomerIDType = typeof(ICustomerID);
        private Dictionary<Type, List<PropertyInfo>> propertyTypes = new Dictionary<Type, List<PropertyInfo>>();

        public BaseRepository(IDbContextFactory<DbContext> dbContextFactory, IUser user, Func<StatisticsInterceptorService> statisticsInterceptorFactory)
        {
            this._dbContextFactory = dbContextFactory;
            this._user = user;
            this._statisticsInterceptorFactory = statisticsInterceptorFactory;
        }

        public IQueryable<TModel> GetAll<TModel>() where TModel : class => GetAll<DbContext, TModel>(null);

        public IDbContextTransaction BeginTransaction()
        {
            var dbContext = _dbContextFactory.CreateDbContext();
            return dbContext.Database.BeginTransaction();
        }

        public async Task<EntityEntry<TModel>> AddAsync<TModel>(TModel model, CancellationToken? cancellationToken = default) where TModel : class
        {
            return await AddAsync<TModel, object?>(model, null, default, cancellationToken);
        }

        public async IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(CancellationToken cancellationToken,
            params TModel[] models) where TModel : class
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object?>(model, null, default, cancellationToken);
            }
        }

        public async IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(params TModel[] models)
            where TModel : class
        {
            foreach (var model in models)
            {
                yield return await AddAsync<TModel, object?>(model, null, default, null);
            }
        }

        public async IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(IEnumerable<TModel> models,
            IEnumerable<TSubModel> subModels, CancellationToken? cancellationToken = default)
            where TModel : class where TSubModel : class
        {
            var models1 = models.ToArray();
            var subModels1 = subModels.ToArray();

            if (models1.Length != subModels1.Length)
            {
                throw new InvalidOperationException(
                    $"Provided {models1.Length} models and {subModels1.Length} subModels. Must be equal.");
            }

            for (int i = 0; i < models1.Length; i++)
            {
                TModel? model = models1[i];
                TSubModel? subModel = subModels1[i];
                yield return await AddAsync<TModel, object?>(model, subModel, null, cancellationToken);
            }
        }

        public async Task<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(
            TModel model,
            TSubModel? subModel = null,
            Action<TSubModel, TModel>? modelMapping = null,
            CancellationToken? cancellationToken = default)
            where TSubModel : class where TModel : class
        {
            if (subModel != null)
            {
                creationMutation(subModel);
            }

            creationMutation(model);

            var dbContext = _dbContextFactory.CreateDbContext();

            if (subModel != null)
            {
                try
                {
                    if (cancellationToken != null)
                    {
                        await dbContext.Set<TSubModel>().AddAsync(subModel, cancellationToken.Value);
                    }
                    else
                    {
                        await dbContext.Set<TSubModel>().AddAsync(subModel, default);
                    }

                    var adds = await SaveChangesAsync(dbContext, cancellationToken);
                    if (adds == 0)
                    {
                        throw new EntityCreateFailedException<TModel>($"Could not create entity {typeof(TModel)}");
                    }
                }
                catch (Exception subEntityException)
                {
                    throw new SubEntityUpdateFailedException<TModel, TSubModel>(subEntityException);
                }

                try
                {
                    modelMapping?.Invoke(subModel, model);
                }
                catch (Exception subEntityMappingException)
                {
                    throw new SubEntityMappingFailedException<TModel, TSubModel>(subEntityMappingException);
                }
            }

            try
            {
                EntityEntry<TModel> entityType;
                if (cancellationToken != null)
                {
                    entityType = await dbContext.Set<TModel>()
                        .AddAsync(model, cancellationToken.Value)
                        ;
                }
                else
                {
                    entityType = await dbContext.Set<TModel>()
                        .AddAsync(model)
                        ;
                }

                var adds = await SaveChangesAsync(dbContext, cancellationToken);
                if (adds == 0)
                {
                    throw new EntityCreateFailedException<TModel>($"Could not create entity {typeof(TModel)}");
                }

                return entityType;
            }
            catch (Exception subEntityException)
            {
                throw new EntityCreateFailedException<TModel>(subEntityException);
            }
        }

        public Task<TModel> DeleteAsync<TModel>(TModel model,
            CancellationToken? cancellationToken = null)
            where TModel : class, IEntityID
        {
            if (!model.ID.HasValue)
            {
                throw new ArgumentNullException(nameof(model.ID));
            }

            return DeleteAsync<TModel>(model.ID.Value, cancellationToken);
        }

        public async Task<TModel> DeleteAsync<TModel>(Guid Id, CancellationToken? cancellationToken = default)
            where TModel : class
        {
            var dbContext = _dbContextFactory.CreateDbContext();
            var dbSet = dbContext.Set<TModel>();
            var model = await findByIdAsync<TModel>(Id, dbSet, cancellationToken);
            if (model != null)
            {
                //Check ICustomerIDConstraint
                if (model is ICustomerID modelCustomerId)
                {
                    if (!CustomerID.HasValue)
                    {
                        throw new UnauthorizedAccessException(
                            $"Delete of {nameof(ICustomerID)} entity must be authenticated.");
                    }

                    if (!modelCustomerId.CustomerID.HasValue)
                    {
                        throw new EntityMissingCustomerIDException<TModel>(this.CustomerID.Value);
                    }

                    if (modelCustomerId.CustomerID.Value != this.CustomerID.Value)
                    {
                        throw new UnauthorizedDeletexception<TModel>(this.CustomerID.Value, modelCustomerId.CustomerID.GetValueOrDefault(global::System.Guid.Empty), $"Delete of {nameof(ICustomerID)} entity {typeof(TModel).Name} cannot be deleted. Entity CustomerID is {modelCustomerId.CustomerID.Value} does not match {this.CustomerID.Value}.");
                    }
                }
                else
                {
                    throw new InvalidConstrainedDeletexception<TModel>(
                        $"Type {typeof(TModel)} cannot be constrained by {nameof(CustomerID)} because it does not implement {nameof(ICustomerID)}");
                }

                var entityEntry = dbSet.Attach(model);
                var isMutation = deletionMutation(model);
                if (isMutation)
                {
                    dbContext.Entry(model).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                    var updates = await SaveChangesAsync(dbContext, cancellationToken);
                    if (updates == 0)
                    {
                        throw new EntityCreateFailedException<TModel>($"Could not update entity {typeof(TModel)}");
                    }

                    return model;
                }
                else
                {
                    var result = dbSet.Remove(model);
                    await SaveChangesAsync(dbContext, cancellationToken);

                    return result.Entity;
                }
            }

            return null!;
        }

        public async Task<int> UpdateAsync<TModel, TSubModel>(TModel model, TSubModel subModel,
            CancellationToken? cancellationToken = default)
            where TSubModel : class where TModel : class
        {
            if (subModel != null)
            {
                try
                {
                    int subModelUpdates = 0;
                    if (cancellationToken.HasValue)
                    {
                        subModelUpdates = await UpdateAsync<TModel>(cancellationToken.Value, model);
                    }
                    else
                    {
                        subModelUpdates = await UpdateAsync<TModel>(CancellationToken.None, model);
                    }
                }

                catch (EntityCreateFailedException<TModel> entityCreateFailed)
                {
                    throw new SubEntityUpdateFailedException<TModel, TSubModel>(model, entityCreateFailed.InnerException);
                }
            }

            if (cancellationToken != null)
            {
                var updates = await UpdateAsync<TModel>(cancellationToken.Value, model);
                return updates;
            }
            else
            {
                var updates = await UpdateAsync<TModel>(CancellationToken.None, model);
                return updates;
            }
        }

        public async Task<int> UpdateAsync<TModel>(CancellationToken cancellationToken,
            IEnumerable<TModel> updatedEntities)
            where TModel : class
        {
            int updates = 0;
            foreach (var entity in updatedEntities)
            {
                var update = await UpdateAsync(cancellationToken, entity);
                updates += update;
            }

            return updates;
        }

        public async Task<int> UpdateAsync<TModel>(IEnumerable<TModel> updatedEntities)
            where TModel : class
        {
            int updates = 0;
            foreach (var entity in updatedEntities)
            {
                var update = await UpdateAsync(CancellationToken.None, entity);
                updates += update;
            }

            return updates;
        }

        public async Task<int> UpdateAsync<TModel>(params TModel[] updatedEntities)
            where TModel : class
        {
            return await UpdateAsync(CancellationToken.None, updatedEntities);
        }

        public async Task<int> UpdateAsync<TModel>(CancellationToken cancellationToken,
            params TModel[] updatedEntities)
            where TModel : class
        {
            var updatedModels = updatedEntities.ToList();
            var dbContext = _dbContextFactory.CreateDbContext();
            var dbSet = dbContext.Set<TModel>();
            if (updatedEntities.Length == 0)
            {
                throw new ArgumentNullException(nameof(updatedEntities));
            }

            if (updatedEntities.Length > 1)
            {
                updatedModels.ForEach(applyModificationMutation);
                dbSet.AttachRange(updatedEntities);
                updatedModels.ForEach(e => dbContext.Entry(e).State = Microsoft.EntityFrameworkCore.EntityState.Modified);
            }
            else
            {
                var updatedModel = updatedEntities.First();
                modificationMutation(updatedModel);
                dbSet.Attach(updatedModel);
                dbContext.Entry(updatedModel).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
            }

            try
            {
                var updates = await SaveChangesAsync(dbContext, cancellationToken);
                if (updates == 0)
                {
                    throw new EntityCreateFailedException<TModel>($"Could not create entity {typeof(TModel)}");
                }

                return updates;
            }
            catch (Exception subEntityException)
            {
                throw new EntityCreateFailedException<TModel>(subEntityException);
            }
        }

        [ThreadStatic]
        private static Dictionary<Type, bool> _isUserIDRestricteds = null;
        private static Dictionary<Type, bool> isUserIDRestricteds =
            CYTARIX.Core.Extensions.ThreadStaticExtensions.InitializeIsNull(_isUserIDRestricteds, () => new Dictionary<Type, bool>()
            );

        [ThreadStatic]
        private static Dictionary<Type, bool> _isUserLowerIDRestricteds = null;
        private static Dictionary<Type, bool> isUserLowerIDRestricteds =
            CYTARIX.Core.Extensions.ThreadStaticExtensions.InitializeIsNull(_isUserLowerIDRestricteds, () => new Dictionary<Type, bool>()
            );

        [ThreadStatic]
        private static Dictionary<Type, bool> _isNullabelUserIDRestricteds = null;
        private static Dictionary<Type, bool> isNullabelUserIDRestricteds =
            CYTARIX.Core.Extensions.ThreadStaticExtensions.InitializeIsNull(_isNullabelUserIDRestricteds, () => new Dictionary<Type, bool>()
            );

        [ThreadStatic]
        private static Dictionary<Type, bool> _isCustomerIDRestricteds = null;
        private static Dictionary<Type, bool> isCustomerIDRestricteds =
            CYTARIX.Core.Extensions.ThreadStaticExtensions.InitializeIsNull(_isCustomerIDRestricteds, () => new Dictionary<Type, bool>()
            );

        private static object _lock = new object();

        public async ValueTask<T?> FindByNameAsync<T>(string entityName, CancellationToken? cancellationToken = default)
            where T : class, IEntityName
        {
            if (entityName == null)
            {
                throw new ArgumentNullException($"Name", $"Entity {typeof(T)} has null {nameof(entityName)}");
            }

            var dbContext = _dbContextFactory.CreateDbContext();
            var entityDbSet = dbContext.Set<T>();

            var result = await findByNameAsync<T>(entityName, dbSet: entityDbSet, cancellationToken: cancellationToken);

            return result;
        }

        public async ValueTask<T?> FindByIdAsync<T>(Guid Id,
            CancellationToken? cancellationToken = default) where T : class
        {
            var dbContext = _dbContextFactory.CreateDbContext();
            var entity = dbContext.Set<T>();
            var result = await findByIdAsync<T>(Id, entity, cancellationToken);
            return result;
        }
        protected async ValueTask<T?> findByNameAsync<T>(string name, DbSet<T> dbSet,
            CancellationToken? cancellationToken = default)
            where T : class, IEntityName
        {
            var isCustomerScoped = typeof(ICustomerID).IsAssignableFrom(typeof(T));
            if (isCustomerScoped && !CustomerID.HasValue)
            {
                throw new InvalidOperationException(ErrorMessages.MissingCustomerID);
            }

            if (cancellationToken != null)
            {
                if (isCustomerScoped)
                {
                    var match = await dbSet.FirstAsync(e =>
                        e.Name == name && ((ICustomerID)e).CustomerID == CustomerID.Value, cancellationToken.Value);
                    return match;
                }
                else
                {
                    var model = await dbSet.FirstAsync(e => e.Name == name, cancellationToken.Value);
                    return model;
                }
            }
            else
            {
                if (isCustomerScoped)
                {
                    var match = await dbSet.FirstAsync(e =>
                        e.Name == name && ((ICustomerID)e).CustomerID == CustomerID.Value);
                    return match;
                }
                else
                {
                    var model = await dbSet.FirstAsync(e => e.Name == name);
                    return model;
                }
            }
        }

        protected async ValueTask<T?> findByIdAsync<T>(Guid Id, DbSet<T> dbSet,
            CancellationToken? cancellationToken = default)
            where T : class
        {
            if (cancellationToken != null)
            {
                return await dbSet.FindAsync(new object[] { Id }, cancellationToken.Value);
            }
            else
            {
                return await dbSet.FindAsync(Id);
            }
        }
        protected async ValueTask<T?> findByIdAsync<T>(long Id, DbSet<T> dbSet,
            CancellationToken? cancellationToken = default)
            where T : class
        {
            if (cancellationToken != null)
            {
                return await dbSet.FindAsync(new object[] { Id }, cancellationToken.Value);
            }
            else
            {
                return await dbSet.FindAsync(Id);
            }
        }
        protected async ValueTask<T?> findByIdAsync<T>(int Id, DbSet<T> dbSet,
            CancellationToken? cancellationToken = default)
            where T : class
        {
            if (cancellationToken != null)
            {
                return await dbSet.FindAsync(new object[] { Id }, cancellationToken.Value);
            }
            else
            {
                return await dbSet.FindAsync(Id);
            }
        }
        protected async ValueTask<T?> findByIdAsync<T>(short Id, DbSet<T> dbSet,
            CancellationToken? cancellationToken = default)
            where T : class
        {
            if (cancellationToken != null)
            {
                return await dbSet.FindAsync(new object[] { Id }, cancellationToken.Value);
            }
            else
            {
                return await dbSet.FindAsync(Id);
            }
        }
        protected async Task<int> SaveChangesAsync(DbContext dbContext, CancellationToken? cancellationToken = default)
        {
            if (cancellationToken != null)
            {
                return await dbContext.SaveChangesAsync(cancellationToken.Value);
            }
            else
            {
                return await dbContext.SaveChangesAsync();
            }
        }

        protected void creationMutation(object model)
        {
            if (model == null)
            {
                return;
            }

            if (model is ICustomerID customerIDModel)
            {
                if (CustomerID == null)
                {
                    throw new InvalidOperationException("CustomerID is missing. Must be authenticated to perform operation.");
                }

                customerIDModel.CustomerID = CustomerID;
            }

            if (model is ICreatedBy createdByModel)
            {
                if (UserID == null)
                {
                    throw new InvalidOperationException(ErrorMessages.MissingUserID);
                }

                createdByModel.CreatedByID = UserID;
            }

            Type type = model.GetType();
            if (!propertyTypes.TryGetValue(type, out var propertyInfos))
            {
                lock (propertyTypes)
                {
                    if (!propertyTypes.ContainsKey(type))
                    {
                        var internalProperties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                            .Where(p =>
                                p.PropertyType.IsAssignableTo(icreatedByType) ||
                                p.PropertyType.IsAssignableTo(icustomerIDType)
                            ).ToList();
                        propertyTypes.Add(type, internalProperties);
                    }

                    propertyInfos = propertyTypes[type];
                }
            }
            
            if (propertyInfos.Count > 0)
            {
                propertyInfos.ForEach(p => creationMutation(p.GetValue(model)));
            }
        }

        protected void modificationMutation(object? model)
        {
            if (model == null)
            {
                return;
            }
            if (model is IUpdatedBy updatedByModel)
            {
                if (UserID == null)
                {
                    throw new InvalidOperationException(ErrorMessages.MissingUserID);
                }

                updatedByModel.UpdatedByID = UserID;
            }

            if (model is IUpdatedDate updatedDateModel)
            {
                updatedDateModel.UpdatedDate = UtcNow;
            }

            Type type = model.GetType();
            if (!propertyTypes.TryGetValue(type, out var propertyInfos))
            {
                lock (propertyTypes)
                {
                    if (!propertyTypes.ContainsKey(type))
                    {
                        var internalProperties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                            .Where(p =>
                                (p.PropertyType.IsAssignableTo(iupdatedByType) ||
                                p.PropertyType.IsAssignableTo(iupdatedDateType)) ||
                                p.PropertyType.IsAssignableTo(icustomerIDType)
                            ).ToList();
                        propertyTypes.Add(type, internalProperties);
                    }

                    propertyInfos = propertyTypes[type];
                }
            }
            
            if (propertyInfos.Count > 0)
            {
                propertyInfos.ForEach(p => modificationMutation(p.GetValue(model)));
            }
        }

        protected bool deletionMutation(object? model)
        {
            if (model == null)
            {
                return false;
            }

            if (model is IDeletedBy deletedByModel)
            {
                if (UserID == null)
                {
                    throw new InvalidOperationException(ErrorMessages.MissingUserID);
                }

                deletedByModel.DeletedByID = UserID;
                return true;
            }

            if (model is IDeletedDate deletedDateModel)
            {
                deletedDateModel.DeletedDate = UtcNow;
                return true;
            }

            Type type = model.GetType();
            if (!propertyTypes.TryGetValue(type, out var propertyInfos))
            {
                lock (propertyTypes)
                {
                    if (!propertyTypes.ContainsKey(type))
                    {
                        var internalProperties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                            .Where(p =>
                                p.PropertyType.IsAssignableTo(ideletedByType) ||
                                p.PropertyType.IsAssignableTo(ideletedDateType) ||
                                p.PropertyType.IsAssignableTo(icustomerIDType)
                            ).ToList();
                        propertyTypes.Add(type, internalProperties);
                    }

                    propertyInfos = propertyTypes[type];
                }
            }
            
            if (propertyInfos.Count > 0)
            {
                propertyInfos.ForEach(p => deletionMutation(p.GetValue(model)));
            }

            return false;
        }

        public static class ErrorMessages
        {
            public const string MissingUserID =
                "UserID is missing. Must be authenticated to perform operation.";

            public const string MissingCustomerID =
                "CustomerID is missing. Must be authenticated to perform operation.";
        }

        private void applyModificationMutation<TModel>(TModel e) where TModel : class => modificationMutation(e);
    }
}
