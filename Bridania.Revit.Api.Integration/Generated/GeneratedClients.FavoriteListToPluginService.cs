/*
 * Refit-based HTTP clients for several remote APIs, one class per interface, each turning
 * interface calls into HTTP requests. Every method takes the same path: it packs its parameters
 * into an object array in declaration order, asks requestBuilder for a request delegate keyed by
 * method name and a static array of parameter types, invokes that delegate with the class's
 * HttpClient, casts the untyped result to the task type the interface declares, and awaits it. The
 * only state the methods share is Client, requestBuilder and the static type arrays. Many members
 * appear twice, once public and once as an explicit interface implementation; each pair builds the
 * same request.
 */
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Text.Json;
    using System.Threading.Tasks;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Bridania.Revit.Dto;
    using Bridania.Revit.AddIn.V5.Services;
    using BridaniaFamily.Microservice.Integration.Models.Notification;

    internal static partial class GeneratedBridania_Revit_Api_Integration
    {
    partial class BridaniaRevitApiIntegrationIFavoriteListApi : Bridania.Revit.Api.Integration.IFavoriteListApi
    {
        /// <inheritdoc />
        async Task<IEnumerable<FavoriteListDto>> Bridania.Revit.Api.Integration.IFavoriteListApi.GetAllByUserIdAsync()
        {
            // GetAllByUserIdAsync has no parameters, so both the argument array and the
            // parameter-type list are empty. Passing Array.Empty is what lets the lookup match the
            // parameterless interface method; any non-empty type list would fail to match it.
            var arguments = new object[] {  };
            // BuildRestResultFuncForMethod finds the interface method by name plus parameter
            // types. It returns a delegate that, given an HttpClient and the argument array, sends
            // the request and returns a task of the result typed as object. The trailing null
            // means no generic type arguments are supplied.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetAllByUserIdAsync", Array.Empty<global::System.Type>() , null );
            try
            {
                // The delegate's return value is untyped, so it must be cast to exactly the task
                // type the interface declares. A mismatched cast throws InvalidCastException
                // before anything is awaited.
                var result = (Task<IEnumerable<FavoriteListDto>>)func(Client, arguments);
                // ConfigureAwait(false) lets the continuation run without going back to the
                // caller's synchronization context. This matters when the caller sits on a UI
                // thread.
                var resultObj = await result.ConfigureAwait(false);

                // The awaited value is handed back unchanged; this wrapper does no mapping,
                // filtering or null handling of its own.
                return resultObj;
            }
            catch(Exception ex)
            {
                // Any failure from the lookup, the cast or the request itself reaches the caller;
                // nothing here handles or converts it.
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.IFavoriteListApi.AddAsync(FavoriteListDto favoriteList)
        {
            // The DTO is the only argument. Its position must line up with the single
            // FavoriteListDto entry in ______typeParameters10.
            var arguments = new object[] {favoriteList};
            // The type list is a static readonly field, so every call reuses one array instead of
            // allocating a new one.
            var func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters10, null );
            try
            {
                // AddAsync returns a plain Task, so the delegate's result is cast to Task and
                // awaited only for completion. No response value is returned to the caller.
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.IFavoriteListApi.UpdateAsync(FavoriteListDto favoriteList)
        {
            // Same shape as AddAsync with the same argument and type list. Only the method name
            // differs, and the name decides which interface method's request definition the
            // builder uses.
            var arguments = new object[] {favoriteList};
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateAsync", ______typeParameters11, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<IList<BimContentDto>> Bridania.Revit.Api.Integration.IFavoriteListApi.GetBimContentsByFavoriteList(int favoriteListId)
        {
            // The int id is boxed into the object array. ______typeParameters12 holds typeof(int),
            // so the lookup matches the overload taking an int.
            var arguments = new object[] {favoriteListId};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsByFavoriteList", ______typeParameters12, null );
            try
            {
                var result = (Task<IList<BimContentDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<FavoriteListDto> Bridania.Revit.Api.Integration.IFavoriteListApi.GetByIdAsync(int id)
        {
            // Example: GetByIdAsync(7) builds arguments {7} and looks up "GetByIdAsync" with types
            // {int}. It then awaits a Task<FavoriteListDto> and returns its value.
            var arguments = new object[] {id};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetByIdAsync", ______typeParameters13, null );
            try
            {
                var result = (Task<FavoriteListDto>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.IFavoriteListApi.Delete(int id)
        {
            // Delete and GetByIdAsync have identical {int} type lists. The lookup is also keyed by
            // name, so the two do not collide.
            var arguments = new object[] {id};
            var func = requestBuilder.BuildRestResultFuncForMethod("Delete", ______typeParameters14, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.IFavoriteListApi.AddBimContentToFavoriteListAsync(FavoriteListProductDto favoriteListProduct)
        {
            // The single FavoriteListProductDto matches the one-entry list in
            // ______typeParameters15. The call completes without returning a value.
            var arguments = new object[] {favoriteListProduct};
            var func = requestBuilder.BuildRestResultFuncForMethod("AddBimContentToFavoriteListAsync", ______typeParameters15, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<bool> Bridania.Revit.Api.Integration.IFavoriteListApi.RemoveBimContentfromFavoriteListAsync(int favoriteListId, int bimContentId)
        {
            // Order matters: favoriteListId comes first and bimContentId second, matching {int,
            // int} in ______typeParameters16. Swapping the two values would still match the types
            // but would put each id where the other belongs.
            var arguments = new object[] {favoriteListId, bimContentId};
            var func = requestBuilder.BuildRestResultFuncForMethod("RemoveBimContentfromFavoriteListAsync", ______typeParameters16, null );
            try
            {
                // The bool comes straight from the delegate's result for the response; this
                // wrapper does not interpret it.
                var result = (Task<bool>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<bool> Bridania.Revit.Api.Integration.IFavoriteListApi.RemoveBimContentsFromFavoriteList(int favoriteListId, List<int> bimContentIds)
        {
            // ______typeParameters17 lists {int, List<int>}, which must equal the declared
            // parameter types exactly for the lookup to find this method.
            var arguments = new object[] {favoriteListId, bimContentIds};
            var func = requestBuilder.BuildRestResultFuncForMethod("RemoveBimContentsFromFavoriteList", ______typeParameters17, null );
            try
            {
                var result = (Task<bool>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<IList<BimContentDto>> Bridania.Revit.Api.Integration.IFavoriteListApi.GetBimContentsByFavoriteListExcelUploadAsync(List<FavoriteListProductDto> favoriteListExcelDataDtoList)
        {
            // The list of product DTOs is sent as one argument. The matching BimContentDto list
            // comes back as an IList.
            var arguments = new object[] {favoriteListExcelDataDtoList};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsByFavoriteListExcelUploadAsync", ______typeParameters18, null );
            try
            {
                var result = (Task<IList<BimContentDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<IEnumerable<FavoriteListMenuItemDto>> Bridania.Revit.Api.Integration.IFavoriteListApi.GetFavoriteListMenu(int bimContentId, string articleNumber)
        {
            // This is the explicit interface version of GetFavoriteListMenu. It and the public
            // method below send the same request; they differ only in which static {int, string}
            // array they pass.
            var arguments = new object[] {bimContentId, articleNumber};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteListMenu", ______typeParameters19, null );
            try
            {
                var result = (Task<IEnumerable<FavoriteListMenuItemDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<IEnumerable<FavoriteListMenuItemDto>> GetFavoriteListMenu(int bimContentId, string articleNumber)
        {
            // Callers holding the concrete class reach this public method, while callers going
            // through IFavoriteListApi reach the explicit one above. ______typeParameters8 and
            // ______typeParameters19 hold the same types, so both resolve to the same interface
            // method.
            var arguments = new object[] {bimContentId, articleNumber};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteListMenu", ______typeParameters8, null );
            try
            {
                var result = (Task<IEnumerable<FavoriteListMenuItemDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<byte[]> Bridania.Revit.Api.Integration.IFavoriteListApi.GetCharactersticCsvZipFile(List<int> bimContentIds)
        {
            // The result is a byte array rather than a DTO; the wrapper returns it as the delegate
            // produced it.
            var arguments = new object[] {bimContentIds};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCharactersticCsvZipFile", ______typeParameters20, null );
            try
            {
                var result = (Task<byte[]>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<byte[]> GetCharactersticCsvZipFile(List<int> bimContentIds)
        {
            // This is the public counterpart of the method above. ______typeParameters9 holds the
            // same {List<int>} as ______typeParameters20, so both calls resolve identically.
            var arguments = new object[] {bimContentIds};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCharactersticCsvZipFile", ______typeParameters9, null );
            try
            {
                var result = (Task<byte[]>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each static array lists one method's parameter types in declaration order. Several
        /// arrays hold identical contents, for example ______typeParameters8 and
        /// ______typeParameters19.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] {typeof(FavoriteListDto)};
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] {typeof(FavoriteListDto)};
        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] {typeof(FavoriteListProductDto)};
        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] {typeof(int), typeof(int)};
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] {typeof(int), typeof(List<int>)};
        private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] {typeof(List<FavoriteListProductDto>)};
        private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] {typeof(int), typeof(string)};
        private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] {typeof(List<int>)};
        /// <summary>
        /// ______typeParameters10 through ______typeParameters20 serve the explicit implementations
        /// above in method order, from AddAsync (10) to GetCharactersticCsvZipFile (20).
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] {typeof(FavoriteListDto)};
        private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] {typeof(FavoriteListDto)};
        private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] {typeof(FavoriteListProductDto)};
        private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] {typeof(int), typeof(int)};
        private static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] {typeof(int), typeof(List<int>)};
        private static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] {typeof(List<FavoriteListProductDto>)};
        private static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] {typeof(int), typeof(string)};
        private static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] {typeof(List<int>)};
    }
    
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationIGenericModelApi : Bridania.Revit.Api.Integration.IGenericModelApi
    {
        
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// requestBuilder is readonly and set once by the constructor. Every method uses it to
        /// obtain its per-call request delegate.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationIGenericModelApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Every request this class sends goes out through this HttpClient, so the client's
            // configuration applies to all of them.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        async Task<GenericModelDto> Bridania.Revit.Api.Integration.IGenericModelApi.GetGenericModelBySerialNumber(string serialNumber)
        {
            // The serial number is the only argument. ______typeParameters1 holds {string},
            // matching the single string parameter.
            var arguments = new object[] {serialNumber};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericModelBySerialNumber", ______typeParameters1, null );
            try
            {
                var result = (Task<GenericModelDto>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<GenericModelDto> GetGenericModelBySerialNumber(string serialNumber)
        {
            var arguments = new object[] {serialNumber};
            // The public and explicit versions differ only in which {string} array they pass. All
            // four arrays in this class hold typeof(string), so both resolve to the same interface
            // method.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericModelBySerialNumber", ______typeParameters, null );
            try
            {
                var result = (Task<GenericModelDto>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<IEnumerable<GenericModelDto>> Bridania.Revit.Api.Integration.IGenericModelApi.GetDistinctGenericModels()
        {
            // There are no parameters, so the empty arguments and Array.Empty type list select the
            // parameterless GetDistinctGenericModels.
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetDistinctGenericModels", Array.Empty<global::System.Type>() , null );
            try
            {
                var result = (Task<IEnumerable<GenericModelDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<IEnumerable<GenericModelDto>> GetDistinctGenericModels()
        {
            // This is the public counterpart, built identically to the explicit version above, so
            // both send the same request.
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetDistinctGenericModels", Array.Empty<global::System.Type>() , null );
            try
            {
                var result = (Task<IEnumerable<GenericModelDto>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<byte[]> GetGenericModelImage(string serialNumber)
        {
            // The image is returned as raw bytes taken from the delegate's result.
            var arguments = new object[] {serialNumber};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericModelImage", ______typeParameters0, null );
            try
            {
                var result = (Task<byte[]>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<byte[]> Bridania.Revit.Api.Integration.IGenericModelApi.GetGenericModelImage(string serialNumber)
        {
            // This is the explicit version of GetGenericModelImage. It uses ______typeParameters2,
            // which holds the same {string} as ______typeParameters0 used by the public version.
            var arguments = new object[] {serialNumber};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericModelImage", ______typeParameters2, null );
            try
            {
                var result = (Task<byte[]>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every method in this class takes one string, so all four arrays are {string}; each
        /// lookup site still keeps its own field.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] {typeof(string)};
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] {typeof(string)};
        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] {typeof(string)};
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] {typeof(string)};
    }
    
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationIIgnoredFamilyApi : Bridania.Revit.Api.Integration.IIgnoredFamilyApi
    {
        
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// requestBuilder is set once in the constructor and shared by both GetNamesAsync versions.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationIIgnoredFamilyApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Both methods in this class send through this client.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        async Task<IEnumerable<string>> Bridania.Revit.Api.Integration.IIgnoredFamilyApi.GetNamesAsync(string token)
        {
            // The token is passed as an ordinary argument. How it is placed in the request comes
            // from the interface method definition the builder reads, not from this code.
            var arguments = new object[] {token};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetNamesAsync", ______typeParameters0, null );
            try
            {
                var result = (Task<IEnumerable<string>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<IEnumerable<string>> GetNamesAsync(string token)
        {
            // This is the public counterpart. Its {string} array has the same contents as
            // ______typeParameters0, so the resulting request is the same.
            var arguments = new object[] {token};
            var func = requestBuilder.BuildRestResultFuncForMethod("GetNamesAsync", ______typeParameters, null );
            try
            {
                var result = (Task<IEnumerable<string>>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two identical {string} arrays, one per GetNamesAsync version.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] {typeof(string)};
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] {typeof(string)};
    }
    
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationINestedRfaApi : Bridania.Revit.Api.Integration.INestedRfaApi
    {
        
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// requestBuilder is readonly and shared by all eight methods of this class.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationINestedRfaApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // All eight methods send through this client.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async Task<int> AddAsync(NestedRfaDto nestedRfa)
        {
            // AddAsync here returns Task<int>, so the cast must be to Task<int>; the awaited int
            // is returned unchanged.
            var arguments = new object[] {nestedRfa};
            var func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters, null );
            try
            {
                var result = (Task<int>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task<bool> DeleteAsync(int id)
        {
            // DeleteAsync sends the id and returns the bool produced from the response.
            var arguments = new object[] {id};
            var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters0, null );
            try
            {
                var result = (Task<bool>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task UpdateChildsPublishStatus(int id, BimContentStatus publishStatus)
        {
            // The id comes first and the enum status second, matching {int, BimContentStatus} in
            // ______typeParameters1. The enum value is boxed into the object array like any value
            // type.
            var arguments = new object[] {id, publishStatus};
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateChildsPublishStatus", ______typeParameters1, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async Task UpdateNestedImage(NestedRfaDto nestedRfaDto)
        {
            // UpdateNestedImage returns a plain Task, so it is awaited only for completion.
            var arguments = new object[] {nestedRfaDto};
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateNestedImage", ______typeParameters2, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<int> Bridania.Revit.Api.Integration.INestedRfaApi.AddAsync(NestedRfaDto nestedRfa)
        {
            // The explicit implementations use ______typeParameters3 to ______typeParameters6,
            // which hold the same contents as the public methods' arrays. Each pair therefore
            // builds the same request.
            var arguments = new object[] {nestedRfa};
            var func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters3, null );
            try
            {
                var result = (Task<int>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<bool> Bridania.Revit.Api.Integration.INestedRfaApi.DeleteAsync(int id)
        {
            // This is the explicit DeleteAsync. Its {int} list in ______typeParameters4 matches
            // the public version's ______typeParameters0.
            var arguments = new object[] {id};
            var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters4, null );
            try
            {
                var result = (Task<bool>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.INestedRfaApi.UpdateChildsPublishStatus(int id, BimContentStatus publishStatus)
        {
            // Argument order must match ______typeParameters5, {int, BimContentStatus}: id first,
            // status second.
            var arguments = new object[] {id, publishStatus};
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateChildsPublishStatus", ______typeParameters5, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task Bridania.Revit.Api.Integration.INestedRfaApi.UpdateNestedImage(NestedRfaDto nestedRfaDto)
        {
            // This is the explicit UpdateNestedImage. It is awaited for completion only, like its
            // public counterpart.
            var arguments = new object[] {nestedRfaDto};
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateNestedImage", ______typeParameters6, null );
            try
            {
                var result = (Task)func(Client,  arguments);
                await result.ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ______typeParameters to ______typeParameters2 serve the public methods, and
        /// ______typeParameters3 to ______typeParameters6 serve the explicit implementations, each
        /// in method order.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] {typeof(NestedRfaDto)};
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] {typeof(int), typeof(BimContentStatus)};
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] {typeof(NestedRfaDto)};
        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] {typeof(NestedRfaDto)};
        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] {typeof(int)};
        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] {typeof(int), typeof(BimContentStatus)};
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] {typeof(NestedRfaDto)};
    }
    
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationINotificationApi : Bridania.Revit.Api.Integration.INotificationApi
    {
        
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// requestBuilder is set once and used by both SendInvitationAsync versions.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationINotificationApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Both methods in this class send through this client.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async Task<string> SendInvitationAsync(SendEmailRequest sendEmailRequest)
        {
            // The whole SendEmailRequest is the single argument. The response comes back as a
            // string.
            var arguments = new object[] {sendEmailRequest};
            var func = requestBuilder.BuildRestResultFuncForMethod("SendInvitationAsync", ______typeParameters, null );
            try
            {
                var result = (Task<string>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async Task<string> Bridania.Revit.Api.Integration.INotificationApi.SendInvitationAsync(SendEmailRequest sendEmailRequest)
        {
            // This is the explicit interface version. ______typeParameters0 has the same
            // {SendEmailRequest} contents as the public method's array, so both resolve alike.
            var arguments = new object[] {sendEmailRequest};
            var func = requestBuilder.BuildRestResultFuncForMethod("SendInvitationAsync", ______typeParameters0, null );
            try
            {
                var result = (Task<string>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two identical single-entry arrays, one for each SendInvitationAsync version.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] {typeof(SendEmailRequest)};
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] {typeof(SendEmailRequest)};
    }
    
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class BridaniaRevitAddInV5ServicesIPluginService : Bridania.Revit.AddIn.V5.Services.IPluginService
    {
        
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// requestBuilder is set once and used by CheckVersion, the only method in this class.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public BridaniaRevitAddInV5ServicesIPluginService(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Both dependencies are stored without checks; CheckVersion is the first place either
            // one is used.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async Task<PluginVersionInfoDto> CheckVersion(PluginEnvironmentDto pluginEnvironment)
        {
            // Only a public CheckVersion appears here. It sends the PluginEnvironmentDto as the
            // single argument, matching {PluginEnvironmentDto} in ______typeParameters.
            var arguments = new object[] {pluginEnvironment};
            var func = requestBuilder.BuildRestResultFuncForMethod("CheckVersion", ______typeParameters, null );
            try
            {
                // The result is cast to Task<PluginVersionInfoDto> and awaited. The version info
                // is returned as the delegate produced it.
                var result = (Task<PluginVersionInfoDto>)func(Client, arguments);
                var resultObj = await result.ConfigureAwait(false);

                return resultObj;
            }
            catch(Exception ex)
            {
                // Failures from the lookup, cast or request pass to the caller of CheckVersion.
                throw ex;
            }
        }
    }
    }
}
