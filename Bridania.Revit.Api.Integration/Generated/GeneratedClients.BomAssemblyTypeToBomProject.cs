/*
 * Implements typed HTTP client interfaces for bill-of-materials assembly types, elements, orders
 * and projects on top of Refit's IRequestBuilder. Every method follows one pattern: it packs its
 * arguments into an object array in parameter order and asks the builder for a request function
 * keyed by the interface method's name and a static array of its parameter types. It then invokes
 * that function with the HttpClient held in Client and awaits the returned task, cast to the
 * method's declared result type. The constructors only store the client and the builder, and every
 * call reads both. The IBomElementApi and IBomOrderApi classes carry each operation twice, once as
 * a public method and once as an explicit interface implementation, and each copy is bound to its
 * own type array.
 */
using Refit;

// ReSharper disable once CheckNamespace
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using Bridania.Revit.Api.Integration;

    partial class GeneratedBridania_Revit_Api_Integration
    {
    partial class BridaniaRevitApiIntegrationIBomAssemblyTypeApi : global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi
    {
        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetByScheduleAsync(global::System.Guid projectGuid, int scheduleId)
        {
            // Values go in the interface's parameter order, projectGuid then scheduleId, because
            // the request function reads arguments by array position and pairs them with the
            // method's parameters.
            var ______arguments = new object[] { projectGuid, scheduleId };
            // The builder locates the interface method by this name together with
            // ______typeParameters13, which lists Guid then int. The type array must stay in step
            // with the signature whenever a parameter is added, removed or retyped. The function
            // is fetched again on every call and is not stored in a field of this class.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByScheduleAsync", ______typeParameters13 );
            try
            {
                // The request function returns a plain object. The cast succeeds only when the
                // interface method's return type is Task of List<BomAssemblyDetailsDto>.
                // ConfigureAwait(false) lets the rest of this method run without going back to the
                // caller's captured synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.AddDocumentAsync(string token, global::System.Guid projectGuid, string assemblyTypeName, byte[] compressedDocument)
        {
            // Four values in declaration order: token, projectGuid, assemblyTypeName and
            // compressedDocument. The byte array is passed on as given, with no copying,
            // compression or length check in this method.
            var ______arguments = new object[] { token, projectGuid, assemblyTypeName, compressedDocument };
            // ______typeParameters14 lists string, Guid, string and byte[]. Together with the
            // name, this is the only way this call points the builder at AddDocumentAsync.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddDocumentAsync", ______typeParameters14 );
            try
            {
                // The bool result is whatever the awaited task yields. How the HTTP response
                // becomes true or false is decided inside the request function, not in this
                // method.
                return await ((global::System.Threading.Tasks.Task<bool>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetDocumentAsync(global::System.Guid projectGuid, int assemblyTypeId)
        {
            // GetDocumentAsync, GetActionArticlesAsync and GetByScheduleAsync all take a Guid and
            // an int. In each of them the int is the second array element.
            var ______arguments = new object[] { projectGuid, assemblyTypeId };
            // The signature has the same shape as GetByScheduleAsync, yet the call uses its own
            // array, ______typeParameters15. The method name is what tells the two lookups apart.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDocumentAsync", ______typeParameters15 );
            try
            {
                // A single DocumentDto is awaited here, not a list. The cast type must match the
                // interface's Task<DocumentDto> exactly, or the cast throws at run time.
                return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetActionArticlesAsync(global::System.Guid projectGuid, int assemblyTypeId)
        {
            var ______arguments = new object[] { projectGuid, assemblyTypeId };
            // ______typeParameters16 has the same contents as arrays 13 and 15, so only the name
            // "GetActionArticlesAsync" separates this lookup from theirs.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetActionArticlesAsync", ______typeParameters16 );
            try
            {
                // Yields the list of BomArticleDto produced by the request function. If that task
                // faults, the exception reaches the catch below.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each static readonly array is built once when the class is initialized and holds one
        /// method's parameter types in declaration order. The builder pairs an array with a method
        /// name to pick the interface member. This one lists string, Guid and BomAssemblyResultDto.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.Addin.BomAssemblyResultDto) };

        /// <summary>
        /// Guid followed by BomArticleFilterDto. Arrays with equal contents elsewhere in this class
        /// are still separate objects.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        /// <summary>
        /// Three types: Guid, BaseFilterDto and the BomAssemblySortType enum, in that order.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BaseFilterDto), typeof(global::Bridania.Revit.Dto.BomAssemblySortType) };

        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        /// <summary>
        /// string, Guid, string and byte[], the same shape as ______typeParameters14 further down.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(string), typeof(byte[]) };

        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.Addin.BomAssemblyResultDto) };

        private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BaseFilterDto), typeof(global::Bridania.Revit.Dto.BomAssemblySortType) };

        /// <summary>
        /// Read by GetByScheduleAsync above. Arrays 13 through 16 belong, in order, to
        /// GetByScheduleAsync, AddDocumentAsync, GetDocumentAsync and GetActionArticlesAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        /// <summary>
        /// Matches AddDocumentAsync's token, projectGuid, assemblyTypeName and compressedDocument,
        /// position by position.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(string), typeof(byte[]) };

        /// <summary>
        /// Read by GetDocumentAsync: Guid for projectGuid and int for assemblyTypeId.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        /// <summary>
        /// Read by GetActionArticlesAsync. It holds the same two types as 13 and 15 but is its own
        /// array.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };
    }
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationIBomElementApi : global::Bridania.Revit.Api.Integration.IBomElementApi
    {
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationIBomElementApi(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            // Both values are stored without null checks. A null builder shows up only at the
            // first method call, when requestBuilder is dereferenced to build a request function.
            this.Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<byte[]> GetKnownAsync(string token, global::System.Guid projectGuid)
        {
            // token and projectGuid are the only inputs. The byte array result is returned exactly
            // as the awaited task produces it.
            var ______arguments = new object[] { token, projectGuid };
            // This public method and the explicit IBomElementApi.GetKnownAsync below use the same
            // name and the same types, string then Guid. Both lookups therefore resolve to the
            // same interface method, through ______typeParameters here and ______typeParameters7
            // there.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetKnownAsync", ______typeParameters );
            try
            {
                // Calls made through an IBomElementApi reference never reach this body. C# maps
                // the interface member to the explicit implementation, so this method runs only
                // when it is invoked on the class type itself.
                return await ((global::System.Threading.Tasks.Task<byte[]>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> GetRedundantAsync(string token, global::System.Guid projectGuid)
        {
            var ______arguments = new object[] { token, projectGuid };
            // Same name and type list as the explicit GetRedundantAsync, which uses
            // ______typeParameters8. It yields a list of strings.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedundantAsync", ______typeParameters0 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> GetRedundantByAssemblyAsync(string token, global::System.Guid projectGuid, string assemblyTypeUniqueId)
        {
            // assemblyTypeUniqueId is a string, while GetByAssemblyAsync takes an int
            // assemblyTypeId. The two methods key an assembly type differently and are not
            // interchangeable.
            var ______arguments = new object[] { token, projectGuid, assemblyTypeUniqueId };
            // ______typeParameters1 lists string, Guid, string, one entry for each of the three
            // arguments above.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedundantByAssemblyAsync", ______typeParameters1 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> GetByArticleAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
        {
            // filter goes into the array as a reference alongside projectGuid and articleId. A
            // null filter is stored as null, and this method does not check it.
            var ______arguments = new object[] { projectGuid, articleId, filter };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleAsync", ______typeParameters2 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> GetByArticleActionAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.ActionType actionType)
        {
            // The ActionType enum value is boxed into the object array. This method does not
            // validate it against the enum's defined members.
            var ______arguments = new object[] { projectGuid, articleId, actionType };
            // ______typeParameters3 ends with ActionType instead of BomArticleFilterDto. That is
            // the only difference from GetByArticleAsync's array, and it keeps the two lookups
            // apart.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleActionAsync", ______typeParameters3 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> GetByAssemblyAsync(global::System.Guid projectGuid, int assemblyTypeId)
        {
            // Two values, projectGuid and assemblyTypeId. The result type is the same
            // BomElementDto list that the article-based queries return.
            var ______arguments = new object[] { projectGuid, assemblyTypeId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyAsync", ______typeParameters4 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> GetChildsIfcGuidAsync(global::System.Guid projectGuid, string ifcGuid)
        {
            // ifcGuid is a plain string, not a System.Guid. No parsing or format check happens
            // before the request function receives it.
            var ______arguments = new object[] { projectGuid, ifcGuid };
            // ______typeParameters5 is Guid then string, which matches projectGuid and ifcGuid.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetChildsIfcGuidAsync", ______typeParameters5 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> GetByIdsAsync(global::System.Guid projectGuid, global::System.Collections.Generic.List<int> ids)
        {
            // ids goes in as the list reference itself and is not copied. An empty or null list
            // passes through unchecked.
            var ______arguments = new object[] { projectGuid, ids };
            // ______typeParameters6 names List<int> as the second type, as the GetByIdsAsync
            // signature does.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByIdsAsync", ______typeParameters6 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<byte[]> global::Bridania.Revit.Api.Integration.IBomElementApi.GetKnownAsync(string token, global::System.Guid projectGuid)
        {
            // This explicit implementation is the one that runs for any caller holding an
            // IBomElementApi reference. Explicit members take precedence over public ones of the
            // same signature when C# maps the interface.
            var ______arguments = new object[] { token, projectGuid };
            // ______typeParameters7 repeats string, Guid, the same contents as
            // ______typeParameters used by the public GetKnownAsync.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetKnownAsync", ______typeParameters7 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<byte[]>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetRedundantAsync(string token, global::System.Guid projectGuid)
        {
            var ______arguments = new object[] { token, projectGuid };
            // ______typeParameters8 mirrors ______typeParameters0. Both copies of
            // GetRedundantAsync end up with the same lookup.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedundantAsync", ______typeParameters8 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetRedundantByAssemblyAsync(string token, global::System.Guid projectGuid, string assemblyTypeUniqueId)
        {
            var ______arguments = new object[] { token, projectGuid, assemblyTypeUniqueId };
            // Uses ______typeParameters9 (string, Guid, string). The argument order token,
            // projectGuid, assemblyTypeUniqueId must match it.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedundantByAssemblyAsync", ______typeParameters9 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetByArticleAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
        {
            var ______arguments = new object[] { projectGuid, articleId, filter };
            // ______typeParameters10 repeats Guid, int, BomArticleFilterDto from
            // ______typeParameters2.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleAsync", ______typeParameters10 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetByArticleActionAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.ActionType actionType)
        {
            var ______arguments = new object[] { projectGuid, articleId, actionType };
            // ______typeParameters11 repeats Guid, int, ActionType from ______typeParameters3.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleActionAsync", ______typeParameters11 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetByAssemblyAsync(global::System.Guid projectGuid, int assemblyTypeId)
        {
            var ______arguments = new object[] { projectGuid, assemblyTypeId };
            // ______typeParameters12 holds Guid and int for projectGuid and assemblyTypeId.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyAsync", ______typeParameters12 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetChildsIfcGuidAsync(global::System.Guid projectGuid, string ifcGuid)
        {
            var ______arguments = new object[] { projectGuid, ifcGuid };
            // ______typeParameters13 is Guid then string for projectGuid and ifcGuid.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetChildsIfcGuidAsync", ______typeParameters13 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>> global::Bridania.Revit.Api.Integration.IBomElementApi.GetByIdsAsync(global::System.Guid projectGuid, global::System.Collections.Generic.List<int> ids)
        {
            var ______arguments = new object[] { projectGuid, ids };
            // In this class ______typeParameters14 is Guid and List<int>. The field of the same
            // name in the IBomAssemblyTypeApi part lists four types, because static fields belong
            // to their own class.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByIdsAsync", ______typeParameters14 );
            try
            {
                // The awaited list of BomElementDto is returned as the request function produced
                // it, with no filtering or reordering here.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomElementDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Type lists for this class. The array with no suffix and arrays 0 through 6 serve the
        /// public methods, and arrays 7 through 14 serve the explicit implementations, in the same
        /// order: GetKnownAsync, GetRedundantAsync, GetRedundantByAssemblyAsync, GetByArticleAsync,
        /// GetByArticleActionAsync, GetByAssemblyAsync, GetChildsIfcGuidAsync and GetByIdsAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(global::System.Guid) };

        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(global::System.Guid) };

        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(string) };

        /// <summary>
        /// Three entries for projectGuid, articleId and filter.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.ActionType) };

        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::System.Guid), typeof(string) };

        /// <summary>
        /// Lists List&lt;int&gt; as declared in the GetByIdsAsync signature.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<int>) };

        /// <summary>
        /// First array of the explicit half: string and Guid for GetKnownAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(string), typeof(global::System.Guid) };

        private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(string), typeof(global::System.Guid) };

        private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(string), typeof(global::System.Guid), typeof(string) };

        private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

        private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.ActionType) };

        private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::System.Guid), typeof(string) };

        /// <summary>
        /// Last array of the explicit half, read only by the explicit GetByIdsAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<int>) };

        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Assigned once in the constructor and read by every method of this class to get its
        /// request function.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
    }
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class BridaniaRevitApiIntegrationIBomOrderApi : global::Bridania.Revit.Api.Integration.IBomOrderApi
    {
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationIBomOrderApi(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            // Stores the HTTP client and builder without validation. Client is get-only, so the
            // instance keeps this client for its whole lifetime.
            this.Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<int> AddAsync(global::System.Guid guid, global::Bridania.Revit.Dto.CreateOrderDto createOrderDto)
        {
            // AddAsync sends guid and createOrderDto in that order and awaits an int. What that
            // integer represents is decided by the request function's result, not here.
            var ______arguments = new object[] { guid, createOrderDto };
            // Uses ______typeParameters, Guid then CreateOrderDto. The explicit AddAsync below
            // resolves the same method through ______typeParameters3.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters );
            try
            {
                return await ((global::System.Threading.Tasks.Task<int>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderDto> GetAsync(global::System.Guid guid, int orderId, global::Bridania.Revit.Dto.BaseFilterDto filter)
        {
            // GetAsync and GetOverviewAsync both take Guid, int and BaseFilterDto. They differ in
            // the method name, in what the int stands for (orderId or scheduleId) and in their
            // return type.
            var ______arguments = new object[] { guid, orderId, filter };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters0 );
            try
            {
                // Yields one BomOrderDto for the given orderId.
                return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderDto>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderOverviewsDto> GetOverviewAsync(global::System.Guid guid, int scheduleId, global::Bridania.Revit.Dto.BaseFilterDto filter)
        {
            var ______arguments = new object[] { guid, scheduleId, filter };
            // ______typeParameters1 has the same contents as ______typeParameters0, so the method
            // name alone separates this lookup from GetAsync's.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOverviewAsync", ______typeParameters1 );
            try
            {
                // The result is a single BomOrderOverviewsDto, not a list, even though the input
                // names a schedule.
                return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderOverviewsDto>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomOrderHistoryDto>> GetByScheduleAsync(global::System.Guid guid, int scheduleId)
        {
            // Two arguments, guid and scheduleId. No filter is passed, unlike GetOverviewAsync.
            var ______arguments = new object[] { guid, scheduleId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByScheduleAsync", ______typeParameters2 );
            try
            {
                // Yields the history entries as a list of BomOrderHistoryDto.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomOrderHistoryDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<int> global::Bridania.Revit.Api.Integration.IBomOrderApi.AddAsync(global::System.Guid guid, global::Bridania.Revit.Dto.CreateOrderDto createOrderDto)
        {
            // Explicit counterpart of the public AddAsync. This is the body that runs when
            // AddAsync is called through IBomOrderApi.
            var ______arguments = new object[] { guid, createOrderDto };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters3 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<int>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderDto> global::Bridania.Revit.Api.Integration.IBomOrderApi.GetAsync(global::System.Guid guid, int orderId, global::Bridania.Revit.Dto.BaseFilterDto filter)
        {
            var ______arguments = new object[] { guid, orderId, filter };
            // ______typeParameters4 mirrors ______typeParameters0 (Guid, int, BaseFilterDto).
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters4 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderDto>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderOverviewsDto> global::Bridania.Revit.Api.Integration.IBomOrderApi.GetOverviewAsync(global::System.Guid guid, int scheduleId, global::Bridania.Revit.Dto.BaseFilterDto filter)
        {
            var ______arguments = new object[] { guid, scheduleId, filter };
            // ______typeParameters5 mirrors ______typeParameters1.
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOverviewAsync", ______typeParameters5 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomOrderOverviewsDto>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomOrderHistoryDto>> global::Bridania.Revit.Api.Integration.IBomOrderApi.GetByScheduleAsync(global::System.Guid guid, int scheduleId)
        {
            var ______arguments = new object[] { guid, scheduleId };
            // ______typeParameters6 mirrors ______typeParameters2 (Guid, int).
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetByScheduleAsync", ______typeParameters6 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomOrderHistoryDto>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The array with no suffix and arrays 0 through 2 serve the public methods, and arrays 3
        /// through 6 serve the explicit ones. Both halves follow the order AddAsync, GetAsync,
        /// GetOverviewAsync, GetByScheduleAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.CreateOrderDto) };

        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BaseFilterDto) };

        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BaseFilterDto) };

        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.CreateOrderDto) };

        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BaseFilterDto) };

        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BaseFilterDto) };

        /// <summary>
        /// Last explicit array, read only by the explicit GetByScheduleAsync.
        /// </summary>
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::System.Guid), typeof(int) };

        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Set in the constructor and read by all eight order methods above.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
    }
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class BridaniaRevitApiIntegrationIBomProjectApi : global::Bridania.Revit.Api.Integration.IBomProjectApi
    {
        /// <inheritdoc />
        public BridaniaRevitApiIntegrationIBomProjectApi(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            // Stores the client and builder. This class declares only public methods, so calls
            // through IBomProjectApi map onto them directly.
            this.Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<bool> AddAsync(global::Bridania.Revit.Dto.BomProjectDto projectDto)
        {
            // The signature has only projectDto, so the argument array has a single element. No
            // Guid is sent, because AddAsync takes none.
            var ______arguments = new object[] { projectDto };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters );
            try
            {
                return await ((global::System.Threading.Tasks.Task<bool>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<bool> UpdateAsync(global::System.Guid guid, global::Bridania.Revit.Dto.BomProjectDto projectDto)
        {
            // guid comes before projectDto, and the array keeps that order so it lines up with
            // ______typeParameters0.
            var ______arguments = new object[] { guid, projectDto };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateAsync", ______typeParameters0 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<bool>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<bool> DeleteAsync(global::System.Guid guid)
        {
            // DeleteAsync passes only the Guid. The bool result comes straight from the awaited
            // task.
            var ______arguments = new object[] { guid };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters1 );
            try
            {
                return await ((global::System.Threading.Tasks.Task<bool>)______func(this.Client, ______arguments)).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Assigned in the constructor and read by AddAsync, UpdateAsync and DeleteAsync to build
        /// their request functions.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
    }
    }
}
#pragma warning restore
