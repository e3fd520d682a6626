/*
 * Refit client with two calls that add items to a project's cart. They share the same argument
 * shape, differ only in route, and each reports success as a boolean.
 */
using Refit;
using Bridania.Revit.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IShoppingCartApi
    {
        [Post("/api/projects/{guid}/shopping-carts/AddToCart")]
        Task<bool> AddToCartAsync(Guid guid, List<CartItemDto> cartItems);

        [Post("/api/projects/{guid}/shopping-carts/AddToCartGevier")]
        Task<bool> AddToCartGevierAsync(Guid guid, List<CartItemDto> cartItems);
    }
}
