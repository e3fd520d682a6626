// Pieces of the generated Refit classes, in their style: the IBomScheduleApi, IBomScanPerformanceLogApi, IDefaultParametersApi
// and IBomStockApi clients, the type parameters of the IBomScanApi client and the IFavoriteListApi client's constructor.
namespace Refit.Implementation
{
    using global::Bridania.Revit.Api.Integration;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Bridania.Revit.Dto;

    internal static partial class GeneratedBridania_Revit_Api_Integration
    {
        private partial class BridaniaRevitApiIntegrationIBomScanApi
        {
            /// <summary>
            /// Each array lists, in order, the parameter types of one client method. Refit's
            /// request builder uses this list together with a method name to find the matching
            /// interface method, which is the pattern the clients below follow.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(string), typeof(global::System.Guid) };
            /// <summary>
            /// The only array here with a third entry: a byte[] after the token and project GUID,
            /// the same shape as IBomScheduleApi.AddAsync with its compressed schedule.
            /// </summary>
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(string), typeof(global::System.Guid), typeof(byte[]) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters5 = new Type[] { typeof(string), typeof(global::System.Guid) };
        }

        partial class BridaniaRevitApiIntegrationIFavoriteListApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set once by the constructor and read by the request methods, which turn a method
            /// name and parameter types into a callable request.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
            public BridaniaRevitApiIntegrationIFavoriteListApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Refit builds the client with an HttpClient already set up for the base URL and a
                // request builder for the interface. Both are stored exactly as they are passed
                // in.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class BridaniaRevitApiIntegrationIBomScheduleApi : IBomScheduleApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// The single builder that every method of this client calls to build its request
            /// function.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomScheduleApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<int> AddAsync(string token, global::System.Guid projectGuid, byte[] compressedSchedule)
            {
                // The request builder reads the arguments by position, so their order must match
                // the types in ______typeParameters: string, then Guid, then byte[]. Value types
                // such as the Guid are boxed into the object array.
                var ______arguments = new object[] { token, projectGuid, compressedSchedule };
                // Looks up AddAsync by name and parameter types; the null means no generic type
                // arguments. This lookup runs on every call, and no function is cached in this
                // class.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters, null);
                // The function takes the HttpClient and the arguments and returns an untyped
                // object, which is cast to the Task<int> the interface declares.
                // ConfigureAwait(false) keeps the rest of the method off the caller's
                // synchronization context.
                try { return await ((Task<int>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task MergeWithLatestScanElements(global::System.Guid projectGuid, int scheduleId)
            {
                // Unlike AddAsync this takes no token: only projectGuid and then scheduleId are
                // passed.
                var ______arguments = new object[] { projectGuid, scheduleId };
                // Shares ______typeParameters0 with DeleteAsync because both take (Guid, int), so
                // only the method name tells the two apart.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("MergeWithLatestScanElements", ______typeParameters0, null);
                // The cast is to the plain Task because there is no result; awaiting it passes on
                // any exception the request raised.
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task DeleteAsync(global::System.Guid projectGuid, int scheduleId)
            {
                var ______arguments = new object[] { projectGuid, scheduleId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters0, null);
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<BomScheduleDto> GetAsync(global::System.Guid projectGuid, int scheduleId, bool includeOrderInfo, bool includeAssemblies, BomArticleFilterDto filter)
            {
                var ______arguments = new object[] { projectGuid, scheduleId, includeOrderInfo, includeAssemblies, filter };
                // The name GetAsync alone matches two overloads, so the type list decides.
                // ______typeParameters1 (Guid, int, bool, bool, BomArticleFilterDto) selects this
                // five-parameter form.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters1, null);
                try { return await ((Task<BomScheduleDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<BomSchedulesOverviewDto> GetAsync(global::System.Guid projectGuid, bool includeSummary, BomArticleFilterDto filter)
            {
                var ______arguments = new object[] { projectGuid, includeSummary, filter };
                // Example: GetAsync(guid, true, filter) is looked up with { Guid, bool,
                // BomArticleFilterDto }, which matches only the overload that returns
                // BomSchedulesOverviewDto.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters2, null);
                try { return await ((Task<BomSchedulesOverviewDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<List<BomScheduleItemComparisonDto>> GetElementsComparison(global::System.Guid projectGuid, int scheduleId1, int? scheduleId2, bool compareOnlyOnSpecificProperties)
            {
                // When scheduleId2 has no value it is boxed as null. Its entry in the type list is
                // typeof(int?), not typeof(int), so the lookup matches the nullable parameter.
                var ______arguments = new object[] { projectGuid, scheduleId1, scheduleId2, compareOnlyOnSpecificProperties };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetElementsComparison", ______typeParameters3, null);
                try { return await ((Task<List<BomScheduleItemComparisonDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <summary>
            /// These are declared after the methods, but as static readonly fields they are
            /// initialized before the class is first used, so a method never finds them null.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(string), typeof(global::System.Guid), typeof(byte[]) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::System.Guid), typeof(int) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(bool), typeof(bool), typeof(BomArticleFilterDto) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::System.Guid), typeof(bool), typeof(BomArticleFilterDto) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(int?), typeof(bool) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class BridaniaRevitApiIntegrationIBomScanPerformanceLogApi : IBomScanPerformanceLogApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomScanPerformanceLogApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task AddAsync(string token, global::System.Guid projectGuid, IEnumerable<BomScanPerformanceLogDto> logs)
            {
                // logs goes into the array as the reference the caller passed; this method neither
                // copies nor enumerates it.
                var ______arguments = new object[] { token, projectGuid, logs };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters, null);
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <summary>
            /// Holds the closed generic type IEnumerable&lt;BomScanPerformanceLogDto&gt;, written
            /// as the interface declares it.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(string), typeof(global::System.Guid), typeof(IEnumerable<BomScanPerformanceLogDto>) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class BridaniaRevitApiIntegrationIDefaultParametersApi : IDefaultParametersApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIDefaultParametersApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<IEnumerable<DefaultParameterDto>> Get(string token)
            {
                // The token is the only argument; no project GUID is passed.
                var ______arguments = new object[] { token };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Get", ______typeParameters, null);
                try { return await ((Task<IEnumerable<DefaultParameterDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            private static readonly Type[] ______typeParameters = new Type[] { typeof(string) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class BridaniaRevitApiIntegrationIBomStockApi : IBomStockApi
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomStockApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<IEnumerable<BomArticleDto>> GetAsync(global::System.Guid projectGuid)
            {
                // Unlike the other clients in this file, this passes no token: only the project
                // GUID is sent.
                var ______arguments = new object[] { projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters, null);
                // The cast must name the interface's return type exactly. If the function returned
                // any other task type, the cast would throw InvalidCastException at run time.
                try { return await ((Task<IEnumerable<BomArticleDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            private static readonly Type[] ______typeParameters = new Type[] { typeof(global::System.Guid) };
        }
    }
}
