using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Data.Core
{
    /// <summary>
    /// Untyped repository contract; the CDbContext-bound variant below extends it.
    /// </summary>
    public interface IBaseRepository
    {
        /// <summary>
        /// Begin a simple synchronous transaction scope within a using statement, or use .Commit() or .Rollback() on the returned instance for more control. 
        /// Use with caution. Only use for repository operations as they are using a different data context. You cannot have more than 1 transaction per CYTARIX.Data.Repository.
        /// </summary>
        /// <returns>A new ITransaction instance for simple sychronous actions or additional SaveChanges logic.</returns>
        IDbContextTransaction BeginTransaction();

        /// <summary>
        /// Get <see cref="IQueryable"/> for <typeparamref name="TModel"/> within the user's customer, with soft-deleted rows only when <paramref name="includeSoftDeleted"/> is set.
        /// </summary>
        /// <param name="queryOptions">Additional options to asppend to the expression tree such as eager fetching or other options.</param>
        /// <typeparam name="TModel">Entity type to return <see cref="IQueryable"/> for.</typeparam>
        /// <returns><see cref="IQueryable"/> for <typeparamref name="TModel"/>.</returns>
        IQueryable<TModel> GetAll<CDbContext, TModel>(Func<CDbContext, IQueryable<TModel>, IQueryable<TModel>> queryOptions, Boolean includeSoftDeleted = false)
        where CDbContext : DbContext
        where TModel : class;

        /// <summary>
        /// Gets <see cref="IQueryable"/> for non-deleted from BaseEntity<TKey> its IDataRepository.
        /// </summary>
        /// <typeparam name="T">Entity type to return <see cref="IQueryable"/> for.</typeparam>
        /// <returns>Filtered <see cref="IQueryable"/> to match non-deleted for <see cref="BaseEntity<TKey>"/>.</returns>
        IQueryable<T> GetAll<T>(bool includeSoftDeleted = false) where T : class;

        /// <summary>
        /// The params overloads differ only in the token and requireCreated, so passing a bool
        /// first selects the requireCreated overload.
        /// </summary>
        IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(CancellationToken cancellationToken, params TModel[] models) where TModel : class;
        IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(CancellationToken cancellationToken, bool requireCreated, params TModel[] models) where TModel : class;
        IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(params TModel[] models) where TModel : class;
        IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel>(bool requireCreated, params TModel[] models) where TModel : class;
        /// <summary>
        /// models and subModels are separate sequences; requireCreated defaults to true here.
        /// </summary>
        IAsyncEnumerable<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(
            IEnumerable<TModel> models, 
            IEnumerable<TSubModel> subModels,
            CancellationToken? cancellationToken = default,
            Boolean requireCreated = true) where TModel : class where TSubModel: class;
        /// <summary>
        /// Add a new <typeparamref name="TModel"/> to database context addressable by <see cref="SaveChanges"/>.
        /// </summary>
        /// <param name="model">The new model to add to the database context.</param>
        /// <typeparam name="TModel">Entity model type to create.</typeparam>
        /// <returns>The <see cref="EntityEntry"/> for new model.</returns>
        Task<EntityEntry<TModel>> AddAsync<TModel>(TModel model, CancellationToken? cancellationToken = default, bool requireCreated = true) where TModel : class;
        /// <summary>
        /// subModel and modelMapping are optional; with both null, only the root model is added.
        /// </summary>
        Task<EntityEntry<TModel>> AddAsync<TModel, TSubModel>(
            TModel model, 
            TSubModel subModel = null, 
            Action<TSubModel, TModel> modelMapping = null,
            CancellationToken? cancellationToken = default,
            Boolean requireCreated = true) where TModel : class where TSubModel : class;


        /// <summary>
        /// Yields one count per model as each delete completes, rather than a single total.
        /// </summary>
        IAsyncEnumerable<int> DeleteAsync<TModel>(IEnumerable<TModel> models, CancellationToken cancellationToken = default)
            where TModel : class, CYTARIX.Data.Base.IEntityID;
        Task<int> DeleteAsync<TModel>(TModel model, CancellationToken cancellationToken = default)
            where TModel : class, CYTARIX.Data.Base.IEntityID;
        
        /// <summary>
        /// Deletes by Guid without requiring IEntityID on TModel.
        /// </summary>
        Task<int> DeleteAsync<TModel>(Guid Id, CancellationToken cancellationToken = default)
            where TModel : class;

        /// <summary>
        /// For models keyed through IEntityLowerID rather than IEntityID.
        /// </summary>
        Task<int> DeleteLowerAsync<TModel>(TModel model, CancellationToken cancellationToken = default) 
            where TModel : class, CYTARIX.Data.Base.IEntityLowerID;

        /// <summary>
        /// Update a variable type <typeparamref name="TModel"/> and persist all the changes to the database if all is valid.
        /// This will apply an update to the entire tracked model, replacing all of its existing data.
        /// </summary>
        /// <param name="updatedEntities">Array of updated model instances.</param>
        /// <typeparam name="TModel">Entity model type to update.</typeparam>
        Task<Int32> UpdateAsync<TModel>(params TModel[] updatedEntities) where TModel : class;

        /// <summary>
        /// Update a variable type <typeparamref name="TModel"/> and persist all the changes to the database if all is valid.
        /// This will apply an update to the entire tracked model, replacing all of its existing data.
        /// </summary>
        /// <param name="updatedEntities">Array of updated model instances.</param>
        /// <param name="updateRootOnly">A flag indicating that only the base entity should be updated, not any sub entities.</param>
        /// <typeparam name="TModel">Entity model type to update.</typeparam>
        Task<Int32> UpdateAsync<TModel>(IEnumerable<TModel> updatedEntities, Boolean updateRootOnly) where TModel : class;

        /// <summary>
        /// Array form with an explicit token and updateRootOnly flag.
        /// </summary>
        Task<Int32> UpdateAsync<TModel>(CancellationToken cancellationToken, TModel[] updatedEntities, Boolean updateRootOnly) where TModel : class;

        /// <summary>
        /// Update a variable type <typeparamref name="TModel"/> and persist all the changes to the database if all is valid.
        /// This will apply an update to the entire tracked model, replacing all of its existing data.
        /// </summary>
        /// <param name="updatedEntities">Array of updated model instances.</param>
        /// <typeparam name="TModel">Entity model type to update.</typeparam>
        Task<Int32> UpdateAsync<TModel>(CancellationToken cancellationToken, params TModel[] updatedEntities) where TModel : class;

        /// <summary>
        /// Find an <see cref="IDbTable"/> by <see cref="Guid"/>.
        /// </summary>
        /// <param name="Id"><see cref="PrimaryKey"/> to query.</param>
        /// <typeparam name="TModel">Entity type to search.</typeparam>
        /// <returns><see cref="IDbTable"/> matching <typeparamref name="Guid"/>, or null.</returns>
        /// <exception cref="System.ArgumentNullException"/>
        ValueTask<TModel> FindByIdAsync<TModel>(Guid Id, Boolean includeSoftDeleted = false, CancellationToken cancellationToken = default) where TModel : class;

        /// <summary>
        /// The User Guid for transaction-level operations. Operations that for instance create entities for the logged-in user shoud assign the UserID from this repository instance.
        /// </summary>
        /// <returns>The user GUID for this transaction operation set.</returns>
        Guid? UserID { get; }
        /// <summary>
        /// Null when no signed-in user context exists.
        /// </summary>
        Guid? CustomerID { get; }
        String? StripeCustomerID { get; }
    }

    /// <summary>
    /// Binds the repository to one DbContext type.
    /// </summary>
    public interface IBaseRepository<CDbContext> : IBaseRepository
    where CDbContext : DbContext
    {
        /// <summary>
        /// Hides the base GetAll&lt;T&gt;(bool) for calls with no argument, so soft-deleted rows
        /// are not selectable through this overload.
        /// </summary>
        IQueryable<T> GetAll<T>() where T : class;
    }
}
