/*
 * Implements three HTTP client interfaces on top of Refit's request builder: one for
 * bill-of-materials articles, one for assembly templates and one for assembly types. Every method
 * follows the same path. It asks requestBuilder.BuildRestResultFuncForMethod for a delegate, keyed
 * by the interface method name and a static array of parameter types. It invokes that delegate
 * with the shared HttpClient and the call's arguments boxed into an object array, casts the
 * returned object to the expected Task type, and awaits it. Many operations appear twice, as a
 * public method and as an explicit interface implementation, and each copy reads its own
 * type-array field.
 */
using System;
using System.Buffers;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace Refit.Implementation
{
    internal static partial class GeneratedBridania_Revit_Api_Integration
    {
        partial class BridaniaRevitApiIntegrationIBomArticleApi: global::Bridania.Revit.Api.Integration.IBomArticleApi
        {
            /// <summary>
            /// Each of these arrays lists one interface method's parameter types in declaration
            /// order. The request builder matches the method name together with this list, which is
            /// what separates same-named overloads. The element order must stay in step with the
            /// parameter order of the method that passes the array.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[]{ typeof(global::System.Guid), typeof(int) };

            /// <summary>
            /// Matches GetLatestAsync(string, Guid, BomArticleFilterDto, bool). The three-parameter
            /// overload uses ______typeParameters1 instead, so swapping the two arrays would bind
            /// each call to the other overload's request description.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto), typeof(bool) };

            static readonly Type[] ______typeParameters1 = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto), typeof(bool) };

            static readonly Type[] ______typeParameters2 = new Type[]{ typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BomArticleDto) };

            static readonly Type[] ______typeParameters3 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(string) };

            static readonly Type[] ______typeParameters4 = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

            static readonly Type[] ______typeParameters5 = new Type[]{ typeof(global::System.Guid), typeof(int) };

            /// <summary>
            /// Holds the same types as ______typeParameters0 in a separate instance. It is read
            /// only by the explicit interface implementation of the four-parameter GetLatestAsync.
            /// </summary>
            static readonly Type[] ______typeParameters6 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto), typeof(bool) };

            static readonly Type[] ______typeParameters7 = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto), typeof(bool) };

            static readonly Type[] ______typeParameters8 = new Type[]{ typeof(global::System.Guid), typeof(int), typeof(global::Bridania.Revit.Dto.BomArticleDto) };

            static readonly Type[] ______typeParameters9 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(string) };

            static readonly Type[] ______typeParameters10 = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.BomArticleFilterDto) };

            /// <summary>
            /// Passes the token as the first argument. Whether it becomes a header, a query value
            /// or part of the path is decided by the request builder from the interface method's
            /// definition, not here.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomArticleOverviewDto> GetLatestAsync(string token, global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter, bool includeAllProperties)
            {
                // The object array must list the arguments in the same order as the type array,
                // because the builder binds them by position. The cast must name the interface's
                // return type exactly: a mismatch would compile but throw InvalidCastException
                // when the method runs.
                return await ((Task<global::Bridania.Revit.Dto.BomArticleOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters0)(Client, new object[]{ token, projectGuid, filter, includeAllProperties })).ConfigureAwait(false);
            }

            /// <summary>
            /// Has the same name as the overload above but one parameter fewer. The three-entry
            /// ______typeParameters1 is what lets the builder tell this overload apart from the
            /// four-parameter one.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomArticleOverviewDto> GetLatestAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter, bool includeAllProperties)
            {
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context. Every method in this file awaits the same way.
                return await ((Task<global::Bridania.Revit.Dto.BomArticleOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters1)(Client, new object[]{ projectGuid, filter, includeAllProperties })).ConfigureAwait(false);
            }

            /// <summary>
            /// Sends projectGuid, articleId and bomArticle in that order. The returned DTO is
            /// whatever the response deserializes to, not the bomArticle object that was passed in.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomArticleDto> UpdateSpecialInfoAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.BomArticleDto bomArticle)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomArticleDto>)requestBuilder.BuildRestResultFuncForMethod("UpdateSpecialInfoAsync", ______typeParameters2)(Client, new object[]{ projectGuid, articleId, bomArticle })).ConfigureAwait(false);
            }

            /// <summary>
            /// Selects articles by an assembly type name string rather than by a numeric id. The
            /// name is passed through unchanged.
            /// </summary>
            public async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> GetByAssemblyAsync(string token, global::System.Guid projectGuid, string assemblyTypeName)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyAsync", ______typeParameters3)(Client, new object[]{ token, projectGuid, assemblyTypeName })).ConfigureAwait(false);
            }

            /// <summary>
            /// Sends the project and the filter DTO. This method does not check the filter before
            /// handing it to the builder.
            /// </summary>
            public async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> GetActionArticlesAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)requestBuilder.BuildRestResultFuncForMethod("GetActionArticlesAsync", ______typeParameters4)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is declared only as an explicit interface implementation, so it can be called only
            /// through an IBomArticleApi reference. It uses the {Guid, int} list in
            /// ______typeParameters5.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomArticleDto> global::Bridania.Revit.Api.Integration.IBomArticleApi.GetAsync(global::System.Guid projectGuid, int articleId)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomArticleDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters5)(Client, new object[]{ projectGuid, articleId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Calls made through IBomArticleApi arrive here rather than at the public
            /// four-parameter GetLatestAsync. Both pass the same name and equal type lists, so both
            /// paths build the same request.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomArticleOverviewDto> global::Bridania.Revit.Api.Integration.IBomArticleApi.GetLatestAsync(string token, global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter, bool includeAllProperties)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomArticleOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters6)(Client, new object[]{ token, projectGuid, filter, includeAllProperties })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side counterpart of the three-parameter overload. It reads
            /// ______typeParameters7, whose contents equal ______typeParameters1.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomArticleOverviewDto> global::Bridania.Revit.Api.Integration.IBomArticleApi.GetLatestAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter, bool includeAllProperties)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomArticleOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters7)(Client, new object[]{ projectGuid, filter, includeAllProperties })).ConfigureAwait(false);
            }

            /// <summary>
            /// Mirrors the public UpdateSpecialInfoAsync, using ______typeParameters8 with the same
            /// {Guid, int, BomArticleDto} order.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomArticleDto> global::Bridania.Revit.Api.Integration.IBomArticleApi.UpdateSpecialInfoAsync(global::System.Guid projectGuid, int articleId, global::Bridania.Revit.Dto.BomArticleDto bomArticle)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomArticleDto>)requestBuilder.BuildRestResultFuncForMethod("UpdateSpecialInfoAsync", ______typeParameters8)(Client, new object[]{ projectGuid, articleId, bomArticle })).ConfigureAwait(false);
            }

            /// <summary>
            /// Mirrors the public GetByAssemblyAsync. The token comes first and the assembly type
            /// name last, in both the type list and the argument array.
            /// </summary>
            async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> global::Bridania.Revit.Api.Integration.IBomArticleApi.GetByAssemblyAsync(string token, global::System.Guid projectGuid, string assemblyTypeName)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyAsync", ______typeParameters9)(Client, new object[]{ token, projectGuid, assemblyTypeName })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side copy of GetActionArticlesAsync, taking a project and a filter.
            /// </summary>
            async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> global::Bridania.Revit.Api.Integration.IBomArticleApi.GetActionArticlesAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)requestBuilder.BuildRestResultFuncForMethod("GetActionArticlesAsync", ______typeParameters10)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// These attributes exclude the class from code coverage and let the debugger step over it.
        /// EditorBrowsableState.Never hides it from editor completion lists.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class BridaniaRevitApiIntegrationIBomAssemblyTemplateApi: global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi
        {
            /// <summary>
            /// Turns a method name and a parameter-type list into a delegate that builds and sends
            /// the request. It is set once in the constructor and read on every call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Is passed to every request delegate, so all calls from one instance go through the
            /// same HttpClient and its configuration.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies without checking them for null.
            /// </summary>
            public BridaniaRevitApiIntegrationIBomAssemblyTemplateApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Describes AddOrUpdateAsync(Guid, AssemblyTemplateDto). ______typeParameters4 repeats
            /// these types for the explicit implementation.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto) };

            static readonly Type[] ______typeParameters0 = new Type[]{ typeof(global::System.Guid), typeof(int) };

            static readonly Type[] ______typeParameters1 = new Type[]{ typeof(global::System.Guid), typeof(int) };

            static readonly Type[] ______typeParameters2 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(int) };

            /// <summary>
            /// Is the only single-entry list in this class. It identifies the GetAsync(Guid)
            /// overload, which returns a collection, apart from the two GetAsync overloads that
            /// take an int id.
            /// </summary>
            static readonly Type[] ______typeParameters3 = new Type[]{ typeof(global::System.Guid) };

            static readonly Type[] ______typeParameters4 = new Type[]{ typeof(global::System.Guid), typeof(global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto) };

            static readonly Type[] ______typeParameters5 = new Type[]{ typeof(global::System.Guid), typeof(int) };

            static readonly Type[] ______typeParameters6 = new Type[]{ typeof(global::System.Guid), typeof(int) };

            static readonly Type[] ______typeParameters7 = new Type[]{ typeof(string), typeof(global::System.Guid), typeof(int) };

            static readonly Type[] ______typeParameters8 = new Type[]{ typeof(global::System.Guid) };

            /// <summary>
            /// The Boolean result is whatever the response deserializes to. This method does not
            /// interpret it.
            /// </summary>
            public async Task<global::System.Boolean> AddOrUpdateAsync(global::System.Guid guid, global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto assemblyTemplateDto)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("AddOrUpdateAsync", ______typeParameters)(Client, new object[]{ guid, assemblyTemplateDto })).ConfigureAwait(false);
            }

            /// <summary>
            /// Sends the project guid and the id to remove, in that order.
            /// </summary>
            public async Task<global::System.Boolean> DeleteAsync(global::System.Guid guid, int id)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters0)(Client, new object[]{ guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// For a call GetAsync(g, 5), ______typeParameters1 = {Guid, int} selects this
            /// overload. The (string, Guid, int) overload has a three-entry list, and
            /// GetAsync(Guid) has a one-entry list.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto> GetAsync(global::System.Guid guid, int id)
            {
                return await ((Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters1)(Client, new object[]{ guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the token-first overload. The leading string entry in ______typeParameters2 is
            /// what keeps it apart from GetAsync(Guid, int).
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto> GetAsync(string token, global::System.Guid guid, int id)
            {
                return await ((Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters2)(Client, new object[]{ token, guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a sequence of BomAssemblyTemplateDto, a different DTO type from the
            /// AssemblyTemplateDto returned by the id-based overloads.
            /// </summary>
            public async Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BomAssemblyTemplateDto>> GetAsync(global::System.Guid guid)
            {
                return await ((Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BomAssemblyTemplateDto>>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters3)(Client, new object[]{ guid })).ConfigureAwait(false);
            }

            /// <summary>
            /// Calls through IBomAssemblyTemplateApi arrive here. It uses ______typeParameters4,
            /// whose types equal those used by the public AddOrUpdateAsync.
            /// </summary>
            async Task<global::System.Boolean> global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi.AddOrUpdateAsync(global::System.Guid guid, global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto assemblyTemplateDto)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("AddOrUpdateAsync", ______typeParameters4)(Client, new object[]{ guid, assemblyTemplateDto })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side DeleteAsync, using the {Guid, int} list in
            /// ______typeParameters5.
            /// </summary>
            async Task<global::System.Boolean> global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi.DeleteAsync(global::System.Guid guid, int id)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters5)(Client, new object[]{ guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetAsync(Guid, int). ______typeParameters6 must keep the same
            /// two-entry order as the public overload.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi.GetAsync(global::System.Guid guid, int id)
            {
                return await ((Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters6)(Client, new object[]{ guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side token overload, with the token first in both the type list and
            /// the argument array.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi.GetAsync(string token, global::System.Guid guid, int id)
            {
                return await ((Task<global::Bridania.Revit.Dto.Addin.AssemblyTemplateDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters7)(Client, new object[]{ token, guid, id })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetAsync(Guid). Its one-entry ______typeParameters8 separates
            /// it from the two id-based overloads.
            /// </summary>
            async Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BomAssemblyTemplateDto>> global::Bridania.Revit.Api.Integration.IBomAssemblyTemplateApi.GetAsync(global::System.Guid guid)
            {
                return await ((Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BomAssemblyTemplateDto>>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters8)(Client, new object[]{ guid })).ConfigureAwait(false);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class BridaniaRevitApiIntegrationIBomAssemblyTypeApi: global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi
        {
            readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }
            /// <summary>
            /// Stores the client and builder unchecked, as in the template client's constructor.
            /// All methods below read both.
            /// </summary>
            public BridaniaRevitApiIntegrationIBomAssemblyTypeApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends the token, the project and a BomAssemblyResultDto, and returns the Boolean
            /// read from the response.
            /// </summary>
            public async Task<global::System.Boolean> AddAsync(string token, global::System.Guid projectGuid, global::Bridania.Revit.Dto.Addin.BomAssemblyResultDto bomAssemblyResultDto)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters)(Client, new object[]{ token, projectGuid, bomAssemblyResultDto })).ConfigureAwait(false);
            }

            /// <summary>
            /// Takes an article filter DTO but returns an overview of assembly types.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomAssemblyTypesOverviewDto> GetByElementsAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyTypesOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetByElementsAsync", ______typeParameters0)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }

            /// <summary>
            /// Looks up one assembly type by its integer id within the project.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto> GetAsync(global::System.Guid projectGuid, int assemblyTypeId)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters1)(Client, new object[]{ projectGuid, assemblyTypeId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Has the same parameter types as GetByElementsAsync but a different name and return
            /// type. The method name alone separates the two requests.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto> GetByFilterAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>)requestBuilder.BuildRestResultFuncForMethod("GetByFilterAsync", ______typeParameters2)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }

            /// <summary>
            /// The sort enum is boxed into the object array along with the filter, and the builder
            /// decides how it appears in the request.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BomAssemblyTypeOverviewDto> GetLatestAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BaseFilterDto filter, global::Bridania.Revit.Dto.BomAssemblySortType bomAssemblySortType)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyTypeOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters3)(Client, new object[]{ projectGuid, filter, bomAssemblySortType })).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a list of assembly details for one schedule id.
            /// </summary>
            public async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>> GetByScheduleAsync(global::System.Guid projectGuid, int scheduleId)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>>)requestBuilder.BuildRestResultFuncForMethod("GetByScheduleAsync", ______typeParameters4)(Client, new object[]{ projectGuid, scheduleId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Passes the byte array to the builder as given. This method applies no compression
            /// and checks neither the name nor the data.
            /// </summary>
            public async Task<global::System.Boolean> AddDocumentAsync(string token, global::System.Guid projectGuid, string assemblyTypeName, byte[] compressedDocument)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("AddDocumentAsync", ______typeParameters5)(Client, new object[]{ token, projectGuid, assemblyTypeName, compressedDocument })).ConfigureAwait(false);
            }

            /// <summary>
            /// Fetches the document tied to one assembly type id.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.DocumentDto> GetDocumentAsync(global::System.Guid projectGuid, int assemblyTypeId)
            {
                return await ((Task<global::Bridania.Revit.Dto.DocumentDto>)requestBuilder.BuildRestResultFuncForMethod("GetDocumentAsync", ______typeParameters6)(Client, new object[]{ projectGuid, assemblyTypeId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Unlike the article client's GetActionArticlesAsync, this one selects by assembly
            /// type id rather than by a filter.
            /// </summary>
            public async Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>> GetActionArticlesAsync(global::System.Guid projectGuid, int assemblyTypeId)
            {
                return await ((Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BomArticleDto>>)requestBuilder.BuildRestResultFuncForMethod("GetActionArticlesAsync", ______typeParameters7)(Client, new object[]{ projectGuid, assemblyTypeId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Calls through IBomAssemblyTypeApi arrive here. Its type list must keep the token,
            /// Guid, DTO order of the public AddAsync.
            /// </summary>
            async Task<global::System.Boolean> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.AddAsync(string token, global::System.Guid projectGuid, global::Bridania.Revit.Dto.Addin.BomAssemblyResultDto bomAssemblyResultDto)
            {
                return await ((Task<global::System.Boolean>)requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters8)(Client, new object[]{ token, projectGuid, bomAssemblyResultDto })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetByElementsAsync, with the project guid and the filter in
            /// that order.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomAssemblyTypesOverviewDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetByElementsAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyTypesOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetByElementsAsync", ______typeParameters9)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetAsync by assembly type id.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetAsync(global::System.Guid projectGuid, int assemblyTypeId)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>)requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters10)(Client, new object[]{ projectGuid, assemblyTypeId })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetByFilterAsync. Its name, not its parameter types, separates
            /// it from GetByElementsAsync.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetByFilterAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyDetailsDto>)requestBuilder.BuildRestResultFuncForMethod("GetByFilterAsync", ______typeParameters11)(Client, new object[]{ projectGuid, filter })).ConfigureAwait(false);
            }

            /// <summary>
            /// Is the interface-side GetLatestAsync. The sort enum is boxed in third position,
            /// matching the order of its type list.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BomAssemblyTypeOverviewDto> global::Bridania.Revit.Api.Integration.IBomAssemblyTypeApi.GetLatestAsync(global::System.Guid projectGuid, global::Bridania.Revit.Dto.BaseFilterDto filter, global::Bridania.Revit.Dto.BomAssemblySortType bomAssemblySortType)
            {
                return await ((Task<global::Bridania.Revit.Dto.BomAssemblyTypeOverviewDto>)requestBuilder.BuildRestResultFuncForMethod("GetLatestAsync", ______typeParameters12)(Client, new object[]{ projectGuid, filter, bomAssemblySortType })).ConfigureAwait(false);
            }
        }
    }
}
