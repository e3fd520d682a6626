/*
 * Implements several Refit client interfaces for plugin, product, assembly, shopping-cart,
 * system-family and tag-and-schedule operations. The classes keep an HttpClient and a Refit
 * IRequestBuilder. Every method follows the same path: it packs its arguments into an object
 * array, asks the builder for a request function keyed by the method name and an array of
 * parameter types, runs that function with the client, and awaits the typed task it returns. The
 * builder turns each call into an HTTP request and deserializes the response, using the attributes
 * on the matching interface method. Most operations appear twice, once as a public method and once
 * as an explicit interface implementation, and each copy has its own static type array. Nullable
 * annotations are turned off for the whole file, so reference parameters carry no null contract
 * here.
 */
#nullable disable
#pragma warning disable CS1591

namespace Refit.Implementation
{
    internal static partial class GeneratedBridania_Revit_Api_Integration
    {
        private partial class BridaniaRevitAddInV5ServicesIPluginService : Bridania.Revit.AddIn.V5.Services.IPluginService
        {
            /// <summary>
            /// Calls IPluginService.CheckVersion with one PluginEnvironmentDto and returns the
            /// PluginVersionInfoDto that Refit deserializes from the response. As an explicit
            /// interface implementation of a private class, it can only be reached through an
            /// IPluginService reference.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.PluginVersionInfoDto> global::Bridania.Revit.AddIn.V5.Services.IPluginService.CheckVersion(global::Bridania.Revit.Dto.PluginEnvironmentDto pluginEnvironment)
            {
                // The argument array is positional. Its length and order must match the type array
                // passed to the builder and the interface method's parameter list; here that is
                // one element, the environment DTO. Nothing here rejects a null value.
                var ______arguments = new object[] { pluginEnvironment };
                // The builder finds the interface method by this name and by the parameter types
                // in the array, so methods that share a name are told apart only by that array.
                // The lookup runs before the try block, so anything it throws reaches the caller
                // directly.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CheckVersion", ______typeParameters0);

                // Only running the request function and awaiting its task sit inside this block,
                // so failures while sending the request or reading the response land in the catch
                // below.
                try
                {
                    // The builder's function returns an object, which is cast to the task type of
                    // the interface method; the cast holds only if the builder built a Task of
                    // PluginVersionInfoDto. ConfigureAwait(false) lets the continuation run
                    // without returning to the caller's synchronization context.
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.PluginVersionInfoDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    // Any exception from the request, including Refit's ApiException for a
                    // non-success HTTP status, is thrown again to the caller as the same exception
                    // object. No retry is made and no fallback value is returned.
                    throw ex;
                }
            }

            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.PluginEnvironmentDto) };
            /// <summary>
            /// Parameter types for CheckVersion: one PluginEnvironmentDto. The array is static and
            /// readonly, so one instance is shared by every call and every object of this class.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.PluginEnvironmentDto) };
        }

        /// <summary>
        /// Hidden from IntelliSense, stepped over by the debugger as non-user code and left out of
        /// code coverage. The class is private, so outside code reaches it only through
        /// IProductApi.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private class BridaniaRevitApiIntegrationIProductApi : Bridania.Revit.Api.Integration.IProductApi
        {
            /// <summary>
            /// Builds the request function on each method call; every method of this instance uses
            /// it, and it cannot be replaced after construction because the field is readonly.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Passed to every request function. Its base address and handlers, set up by whoever
            /// constructs this class, decide where the requests go.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies as given, with no null checks. A null requestBuilder would
            /// only show up as a NullReferenceException on the first method call, and a null client
            /// would be handed on to the builder's function.
            /// </summary>
            public BridaniaRevitApiIntegrationIProductApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Public counterpart of the free-text product search; it returns the sequence of
            /// SearchProductADto deserialized from the response. Calls made through IProductApi go
            /// to the explicit implementation further down, not to this method.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>> GetProductsFromTwoBa(string freeText)
            {
                var ______arguments = new object[] { freeText };
                // The one-string array ______typeParameters makes the lookup match a
                // GetProductsFromTwoBa that takes a single string.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProductsFromTwoBa", ______typeParameters);

                try
                {
                    // A new request function is built on each call, so this method keeps no state
                    // between calls apart from the shared client and builder.
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Looks up products by article number and manufacturer. The two-string array
            /// ______typeParameters0 identifies the matching interface method.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>> GetProductByArticleNoAndManufacturer(string articleNo, string manufacturer)
            {
                // Both values are strings and are bound by position, so swapping them would send
                // the manufacturer as the article number without any error.
                var ______arguments = new object[] { articleNo, manufacturer };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProductByArticleNoAndManufacturer", ______typeParameters0);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Reads product details for a numeric id. The one-long type array steers the lookup to
            /// a method whose single parameter is a long.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.ProductRtModelDto> Get2baProductDetailsRtById(long id)
            {
                // The long is boxed into the object array; the request function reads it back from
                // this position.
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Get2baProductDetailsRtById", ______typeParameters1);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.ProductRtModelDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the article number as text. For a Task of string, Refit returns the raw
            /// response body instead of deserializing it, so the caller gets whatever text the
            /// server sends.
            /// </summary>
            public async global::System.Threading.Tasks.Task<string> GetBridaniaAricleNumber(string gtin, string manufactureGln, string productCode)
            {
                // The order is gtin, manufactureGln, productCode, matching the three-string array.
                // Since all three are strings, only this order ties each value to its parameter.
                var ______arguments = new object[] { gtin, manufactureGln, productCode };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetBridaniaAricleNumber", ______typeParameters2);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the server's answer for the given gtin, gln and article number as a bool
            /// deserialized from the response body.
            /// </summary>
            public async global::System.Threading.Tasks.Task<bool> IsArticleExpired(string gtin, string gln, string articleNumber)
            {
                var ______arguments = new object[] { gtin, gln, articleNumber };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("IsArticleExpired", ______typeParameters3);

                try
                {
                    // The cast to Task of bool must match the interface's return type; a different
                    // declared type would fail here with an InvalidCastException.
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Fetches a single SearchProductADto for a gtin, where the search methods above return
            /// sequences.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.SearchProductADto> GetByGtin(string gtin)
            {
                var ______arguments = new object[] { gtin };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByGtin", ______typeParameters4);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit IProductApi version of the free-text search; calls through an IProductApi
            /// reference run this method. It uses its own array, ______typeParameters5, which holds
            /// the same single string type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>> global::Bridania.Revit.Api.Integration.IProductApi.GetProductsFromTwoBa(string freeText)
            {
                var ______arguments = new object[] { freeText };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProductsFromTwoBa", ______typeParameters5);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the article-number and manufacturer lookup. It uses
            /// ______typeParameters6, and its arguments must keep the same order as the public
            /// method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>> global::Bridania.Revit.Api.Integration.IProductApi.GetProductByArticleNoAndManufacturer(string articleNo, string manufacturer)
            {
                var ______arguments = new object[] { articleNo, manufacturer };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProductByArticleNoAndManufacturer", ______typeParameters6);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the detail lookup by long id. It uses
            /// ______typeParameters7.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.ProductRtModelDto> global::Bridania.Revit.Api.Integration.IProductApi.Get2baProductDetailsRtById(long id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Get2baProductDetailsRtById", ______typeParameters7);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.ProductRtModelDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the article-number query. Like the public method, it
            /// returns the raw response text.
            /// </summary>
            async global::System.Threading.Tasks.Task<string> global::Bridania.Revit.Api.Integration.IProductApi.GetBridaniaAricleNumber(string gtin, string manufactureGln, string productCode)
            {
                var ______arguments = new object[] { gtin, manufactureGln, productCode };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetBridaniaAricleNumber", ______typeParameters8);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the expiry check. It uses ______typeParameters9, which
            /// holds three strings.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.IProductApi.IsArticleExpired(string gtin, string gln, string articleNumber)
            {
                var ______arguments = new object[] { gtin, gln, articleNumber };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("IsArticleExpired", ______typeParameters9);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the single-product lookup by gtin. It uses
            /// ______typeParameters10.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.SearchProductADto> global::Bridania.Revit.Api.Integration.IProductApi.GetByGtin(string gtin)
            {
                var ______arguments = new object[] { gtin };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByGtin", ______typeParameters10);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.TwoBa.SearchProductADto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameter type arrays, one per method in the order the methods appear: the
            /// unsuffixed array first, then 0 through 10. Each array must list its method's
            /// parameter types in declaration order.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(string) };
            /// <summary>
            /// Arrays 1 and 7 hold long, which keeps the id-based detail call apart from the
            /// string-taking methods in the builder's lookup.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(long) };
            /// <summary>
            /// Arrays 2, 3, 8 and 9 are the same three-string list. The method name passed with
            /// them, not the array, is what separates the article-number query from the expiry
            /// check.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(string), typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(string), typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(string) };
            /// <summary>
            /// Arrays 5 through 10 belong to the explicit interface methods and repeat, in the same
            /// order, the types of arrays 0 through 4 and the unsuffixed one.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(string), typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(string), typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(string) };
        }

        /// <summary>
        /// Client for IRboAssemblyApi, which has only a parameterless GetAll returning a sequence
        /// of RboAssemblyDto. Being private, it is reached through its interface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private class BridaniaRevitApiIntegrationIRboAssemblyApi : Bridania.Revit.Api.Integration.IRboAssemblyApi
        {
            /// <summary>
            /// Readonly, so the builder set in the constructor serves every GetAll call on this
            /// instance.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Same constructor pattern as the other clients: both dependencies are stored as
            /// given.
            /// </summary>
            public BridaniaRevitApiIntegrationIRboAssemblyApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Public GetAll. With no parameters, it passes empty argument and type arrays, so the
            /// lookup matches a GetAll with no parameters.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.RboAssemblyDto>> GetAll()
            {
                // Array.Empty returns a cached zero-length array, so no array is allocated on each
                // call.
                var ______arguments = global::System.Array.Empty<object>();
                // An empty type array takes the place of a static type field; this class declares
                // none.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAll", global::System.Array.Empty<global::System.Type>());

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.RboAssemblyDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit IRboAssemblyApi.GetAll, which runs when the method is called through the
            /// interface. It builds the same request as the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.RboAssemblyDto>> global::Bridania.Revit.Api.Integration.IRboAssemblyApi.GetAll()
            {
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAll", global::System.Array.Empty<global::System.Type>());

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.RboAssemblyDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Client for IShoppingCartApi. Both operations take a Guid and a list of CartItemDto and
        /// return the server's answer as a bool.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private class BridaniaRevitApiIntegrationIShoppingCartApi : Bridania.Revit.Api.Integration.IShoppingCartApi
        {
            private readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient Client { get; }
            public BridaniaRevitApiIntegrationIShoppingCartApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends the given items under the Guid and returns the bool read from the response.
            /// The list is placed in the argument array by reference.
            /// </summary>
            public async global::System.Threading.Tasks.Task<bool> AddToCartAsync(global::System.Guid guid, global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto> cartItems)
            {
                // Guid is a struct and is boxed here. The order, guid then cartItems, must match
                // the type array: Guid followed by List of CartItemDto.
                var ______arguments = new object[] { guid, cartItems };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddToCartAsync", ______typeParameters);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Has the same shape as AddToCartAsync but names the AddToCartGevierAsync operation.
            /// Since both take the same types, only the method name string makes the builder choose
            /// a different interface method.
            /// </summary>
            public async global::System.Threading.Tasks.Task<bool> AddToCartGevierAsync(global::System.Guid guid, global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto> cartItems)
            {
                var ______arguments = new object[] { guid, cartItems };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddToCartGevierAsync", ______typeParameters0);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of AddToCartAsync, reached through IShoppingCartApi. It
            /// uses ______typeParameters1.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.IShoppingCartApi.AddToCartAsync(global::System.Guid guid, global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto> cartItems)
            {
                var ______arguments = new object[] { guid, cartItems };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddToCartAsync", ______typeParameters1);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of AddToCartGevierAsync. It uses ______typeParameters2.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.IShoppingCartApi.AddToCartGevierAsync(global::System.Guid guid, global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto> cartItems)
            {
                var ______arguments = new object[] { guid, cartItems };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddToCartGevierAsync", ______typeParameters2);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// All four arrays list Guid and then List of CartItemDto. The second type must be List
            /// of CartItemDto exactly, as declared, because the lookup compares these types with
            /// the interface method's parameters.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto>) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto>) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto>) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bridania.Revit.Dto.CartItemDto>) };
        }

        /// <summary>
        /// Client for ISystemFamilyArticleApi. It lists articles for a type name, lists types by
        /// category and filter text, and lists family type names for a token.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private class BridaniaRevitApiIntegrationISystemFamilyArticleApi : Bridania.Revit.Api.Integration.ISystemFamilyArticleApi
        {
            private readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient Client { get; }
            public BridaniaRevitApiIntegrationISystemFamilyArticleApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Returns the articles for one type name as a List of BomSystemFamilyArticleDto. The
            /// concrete List type in the cast must match the interface's declared return type.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyArticleDto>> GetAsync(string typeName)
            {
                var ______arguments = new object[] { typeName };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyArticleDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes category and then filterText. Both are strings, so their order in the argument
            /// array is the only thing tying each value to its parameter.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyTypeDto>> GetTypesByCategoryAsync(string category, string filterText)
            {
                var ______arguments = new object[] { category, filterText };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetTypesByCategoryAsync", ______typeParameters0);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyTypeDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns plain strings as an IEnumerable of string. The token is passed like any
            /// other argument; where it goes in the request is set by the interface method's
            /// attributes.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<string>> GetFamilyTypesWithInsulationAsync(string token)
            {
                var ______arguments = new object[] { token };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFamilyTypesWithInsulationAsync", ______typeParameters1);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<string>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the lookup by type name. It uses
            /// ______typeParameters2.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyArticleDto>> global::Bridania.Revit.Api.Integration.ISystemFamilyArticleApi.GetAsync(string typeName)
            {
                var ______arguments = new object[] { typeName };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters2);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyArticleDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the category and filter query. It uses the two-string
            /// ______typeParameters3, with the same argument order.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyTypeDto>> global::Bridania.Revit.Api.Integration.ISystemFamilyArticleApi.GetTypesByCategoryAsync(string category, string filterText)
            {
                var ______arguments = new object[] { category, filterText };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetTypesByCategoryAsync", ______typeParameters3);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomSystemFamilyTypeDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of the token query. It uses ______typeParameters4.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<string>> global::Bridania.Revit.Api.Integration.ISystemFamilyArticleApi.GetFamilyTypesWithInsulationAsync(string token)
            {
                var ______arguments = new object[] { token };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFamilyTypesWithInsulationAsync", ______typeParameters4);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<string>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// One array per method, in declaration order. Several single-string arrays have the
            /// same content, but each method keeps its own.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(string), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(string) };
        }

        /// <summary>
        /// Client for ISystemFamilySettingApi. It has an add operation and two GetAsync overloads
        /// that differ only in their parameters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private class BridaniaRevitApiIntegrationISystemFamilySettingApi : Bridania.Revit.Api.Integration.ISystemFamilySettingApi
        {
            private readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient Client { get; }
            public BridaniaRevitApiIntegrationISystemFamilySettingApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends a name and a SystemFamilyTypeDto, in that order, and returns the server's bool
            /// answer.
            /// </summary>
            public async global::System.Threading.Tasks.Task<bool> AddAsync(string name, global::Bridania.Revit.Dto.Addin.SystemFamilyTypeDto systemFamilyType)
            {
                var ______arguments = new object[] { name, systemFamilyType };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless GetAsync overload that returns all settings. The empty type array is
            /// what makes the builder pick this overload instead of GetAsync(int).
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>> GetAsync()
            {
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", global::System.Array.Empty<global::System.Type>());

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// GetAsync overload for one setting, selected by the array holding int. For example, a
            /// call with id 5 boxes 5 into the argument array, and the name GetAsync plus the int
            /// array resolve to this overload, not the parameterless one.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto> GetAsync(int id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters0);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit interface version of AddAsync. It uses ______typeParameters1, which matches
            /// the public method's string and SystemFamilyTypeDto pair.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.ISystemFamilySettingApi.AddAsync(string name, global::Bridania.Revit.Dto.Addin.SystemFamilyTypeDto systemFamilyType)
            {
                var ______arguments = new object[] { name, systemFamilyType };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters1);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit parameterless GetAsync. It passes an empty type array as well, so it
            /// resolves to the same interface overload as the public one.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>> global::Bridania.Revit.Api.Integration.ISystemFamilySettingApi.GetAsync()
            {
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", global::System.Array.Empty<global::System.Type>());

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit GetAsync(int). It uses ______typeParameters2 so that the one-int overload
            /// is chosen.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto> global::Bridania.Revit.Api.Integration.ISystemFamilySettingApi.GetAsync(int id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters2);

                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.Addin.SystemFamilySettingDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Arrays for AddAsync (string, SystemFamilyTypeDto) and GetAsync(int). The
            /// parameterless GetAsync needs none because it uses Array.Empty.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(global::Bridania.Revit.Dto.Addin.SystemFamilyTypeDto) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string), typeof(global::Bridania.Revit.Dto.Addin.SystemFamilyTypeDto) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private partial class BridaniaRevitApiIntegrationITagAndScheduleApi : Bridania.Revit.Api.Integration.ITagAndScheduleApi
        {
            /// <summary>
            /// Client for ITagAndScheduleApi. It uses the same builder-and-client pattern as the
            /// other classes and has one GetAllAsync operation.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies as given, the same way the other client constructors do.
            /// </summary>
            public BridaniaRevitApiIntegrationITagAndScheduleApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Fetches the tags and schedules that match a BimTagAndScheduleFilterDto, returned as
            /// one BimTagsAndSchedulesDto.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimTagsAndSchedulesDto> GetAllAsync(global::Bridania.Revit.Dto.BimTagAndScheduleFilterDto filter)
            {
                // The whole filter object is passed as one argument. How its properties end up in
                // the request is set by the interface method, not here.
                var ______arguments = new object[] { filter };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAllAsync", ______typeParameters);

                try
                {
                    // Any failure while sending the request or reading the response comes out of
                    // this await and is thrown again by the catch below.
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimTagsAndSchedulesDto>)______func(Client, ______arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
#pragma warning restore 1591
