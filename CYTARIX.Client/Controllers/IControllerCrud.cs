/*
 * Declares small generic contracts for client controller operations: create, get, update, delete
 * and list, each in one form that takes a JWT token string and one that does not. Contracts bound
 * to a single entity require a Stripe entity that implements IHasId, while the list contracts and
 * IControllerGetStripe accept any reference type. Delete comes plain or with a reason, and the "S"
 * delete variants wrap their result in a StatisticsContainer. The two composite interfaces at the
 * end bundle the token-taking create, get, update and list, then add delete.
 */
using Stripe;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYTARIX.Client.Model;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Parameter order differs across the token-taking contracts: Create and Update take the model
    /// first and the token second, while Get, Delete and List take the token first.
    /// </summary>
    public interface IControllerAuthCreate<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Create(TResponse model, string jwtToken);
    }

    public interface IControllerAuthDeleteReason<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Delete(string jwtToken, string id, string reason);
    }

    public interface IControllerAuthDeleteSReason<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<StatisticsContainer<TResponse>> Delete(string jwtToken, string id, string reason);
    }

    public interface IControllerAuthDelete<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Delete(string jwtToken, string id);
    }

    public interface IControllerAuthGet<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Get(string jwtToken, string id);
    }

    /// <summary>
    /// Returns a plain List, whereas IControllerAuthList below returns a PagedResult.
    /// </summary>
    public interface IControllerAuthListStripe<TResponse> where TResponse : class
    {
        Task<List<TResponse>> List(string jwtToken);
    }

    public interface IControllerAuthList<TResponse> where TResponse : class
    {
        Task<PagedResult<TResponse>> List(string jwtToken);
    }

    public interface IControllerAuthUpdate<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Update(TResponse model, string jwtToken);
    }

    public interface IControllerCreate<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Create(TResponse model);
    }

    public interface IControllerDeleteReason<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Delete(string id, string reason);
    }

    public interface IControllerDeleteSReason<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<StatisticsContainer<TResponse>> Delete(string id, string reason);
    }

    public interface IControllerDelete<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Delete(string id);
    }

    /// <summary>
    /// Unlike IControllerGet, this has no StripeEntity or IHasId constraint, so any class can be
    /// the result.
    /// </summary>
    public interface IControllerGetStripe<TResponse> where TResponse : class
    {
        Task<TResponse> Get(string id);
    }

    public interface IControllerGet<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Get(string id);
    }

    public interface IControllerListActive<TResponse> where TResponse : class
    {
        /// <summary>
        /// Optional defaults are bound from the caller's static type, so calls made through this
        /// interface without an argument pass true whatever default an implementation declares.
        /// </summary>
        Task<List<TResponse>> List(bool Active = true);
    }

    public interface IControllerListStripe<TResponse> where TResponse : class
    {
        Task<List<TResponse>> List();
    }

    public interface IControllerList<TResponse> where TResponse : class
    {
        Task<PagedResult<TResponse>> List();
    }

    public interface IControllerUpdate<TResponse> where TResponse : StripeEntity, IHasId
    {
        Task<TResponse> Update(TResponse model);
    }

    /// <summary>
    /// Create, read, update and list, each taking the token.
    /// </summary>
    public interface IControllerCRULStripe<TResponse> : IControllerAuthCreate<TResponse>, IControllerAuthGet<TResponse>,
        IControllerAuthUpdate<TResponse>, IControllerAuthListStripe<TResponse> where TResponse : StripeEntity, IHasId
    {
    }

    /// <summary>
    /// IControllerCRULStripe with delete.
    /// </summary>
    public interface IControllerCRUDLStripe<TResponse> : IControllerCRULStripe<TResponse>, IControllerAuthDelete<TResponse>
        where TResponse : StripeEntity, IHasId
    {
    }
}
