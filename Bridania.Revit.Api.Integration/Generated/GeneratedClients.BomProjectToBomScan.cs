/*
 * Implements four HTTP client interfaces for BOM projects, project users, quick scans and scans,
 * and hands every call to a Refit IRequestBuilder. Each method puts its parameters into an object
 * array in declaration order. It then asks the request builder for a request function, keyed by
 * the method name and a static Type array of parameter types. It runs that function with the
 * class's HttpClient and awaits the result cast to the declared return type. Most calls appear
 * twice, as a public method and as an explicit interface implementation; calls made through the
 * interface reach the explicit one.
 */
namespace Refit.Implementation
{
    using global::Bridania.Revit.Api.Integration;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;

    internal static partial class GeneratedBridania_Revit_Api_Integration
    {
        /// <inheritdoc />
        #pragma warning disable
        private partial class BridaniaRevitApiIntegrationIBomProjectApi : IBomProjectApi
        #pragma warning restore
        {
            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomProjectStatus> GetStatusAsync(string token, global::System.Guid guid)
            {
                // Slots must follow the parameter order of GetStatusAsync, token then guid,
                // because the request function reads the array by position; swapping them would
                // bind each value to the other parameter.
                var ______arguments = new object[] { token, guid };
                // A name alone cannot pick among overloads, so ______typeParameters2, holding
                // {string, Guid}, tells the builder which signature is meant; the null third
                // argument supplies no generic type arguments.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetStatusAsync", ______typeParameters2, null);
                // The request function returns a plain object, and casting it to
                // Task<BomProjectStatus> only works when that matches the interface return type.
                // ConfigureAwait(false) resumes without the captured synchronization context, so a
                // caller that blocks on a UI thread does not wait on its own continuation.
                try { return await ((Task<Bridania.Revit.Dto.BomProjectStatus>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomProjectDto> GetAsync(global::System.Guid guid, bool includeCounts)
            {
                // Guid and bool are value types, so both are boxed into the object array here.
                var ______arguments = new object[] { guid, includeCounts };
                // GetAsync has three overloads in this class; {Guid, bool} in
                // ______typeParameters3 matches only the guid-and-includeCounts one, not {string,
                // Guid} or {BomProjectFilterDto}.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters3, null);
                // Same BomProjectDto result as the token-and-guid overload; only the parameter
                // list separates the two.
                try { return await ((Task<Bridania.Revit.Dto.BomProjectDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomProjectDto> GetAsync(string token, global::System.Guid guid)
            {
                var ______arguments = new object[] { token, guid };
                // ______typeParameters4 holds the same types as ______typeParameters2, but the
                // method name differs (GetAsync, not GetStatusAsync), so the two lookups resolve
                // to different interface methods.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters4, null);
                // An exception from the request is caught and rethrown, so it reaches the awaiting
                // caller.
                try { return await ((Task<Bridania.Revit.Dto.BomProjectDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomProjectsOverviewDto> GetAsync(Bridania.Revit.Dto.BomProjectFilterDto filter)
            {
                // A null filter still produces a one-slot array; how a null argument is put into
                // the request is left to the request builder.
                var ______arguments = new object[] { filter };
                // {BomProjectFilterDto} selects the third GetAsync overload, the one returning
                // BomProjectsOverviewDto rather than a single BomProjectDto.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters5, null);
                try { return await ((Task<Bridania.Revit.Dto.BomProjectsOverviewDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.ProjectDashboardDto> GetDashboardAsync(global::System.Guid guid)
            {
                var ______arguments = new object[] { guid };
                // The signature is a single Guid, like IsOwnerAsync and DeleteAsync; only the
                // method name keeps these lookups apart.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDashboardAsync", ______typeParameters6, null);
                // The cast target must be Task<ProjectDashboardDto>; a request function built for
                // a different return type would make this cast throw InvalidCastException.
                try { return await ((Task<Bridania.Revit.Dto.ProjectDashboardDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<DateTime> GetModificationDateAsync(string token, global::System.Guid guid)
            {
                // Same token-and-guid argument shape as GetStatusAsync and the token overload of
                // GetAsync.
                var ______arguments = new object[] { token, guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetModificationDateAsync", ______typeParameters7, null);
                // DateTime is a value type, so the function must produce exactly Task<DateTime>; a
                // Task<DateTime?> would fail the cast.
                try { return await ((Task<DateTime>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<bool> IsOwnerAsync(global::System.Guid guid)
            {
                // One Guid slot; the project is the only input to the ownership check.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("IsOwnerAsync", ______typeParameters8, null);
                // The bool comes straight from the awaited task; no default is substituted, so a
                // failed request surfaces as an exception instead of false.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<bool> IBomProjectApi.AddAsync(Bridania.Revit.Dto.BomProjectDto projectDto)
            {
                // Explicit interface implementation, callable only through an IBomProjectApi
                // reference; the projectDto instance is placed in the array as is.
                var ______arguments = new object[] { projectDto };
                // ______typeParameters9 lists {BomProjectDto}, the single parameter of AddAsync.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters9, null);
                // The bool result is passed through unchanged from the request function.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<bool> IBomProjectApi.UpdateAsync(global::System.Guid guid, Bridania.Revit.Dto.BomProjectDto projectDto)
            {
                // guid comes before projectDto, matching the {Guid, BomProjectDto} signature in
                // ______typeParameters10.
                var ______arguments = new object[] { guid, projectDto };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateAsync", ______typeParameters10, null);
                // The result is cast to Task<bool>, so the interface's UpdateAsync must declare
                // Task<bool>.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<bool> IBomProjectApi.DeleteAsync(global::System.Guid guid)
            {
                // The only input is the project Guid.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters11, null);
                // Awaiting with ConfigureAwait(false) keeps this continuation off any captured
                // context, as in every method here.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomProjectStatus> IBomProjectApi.GetStatusAsync(string token, global::System.Guid guid)
            {
                // Calls through IBomProjectApi land here instead of on the public GetStatusAsync;
                // the two bodies differ only in which Type array they pass, and both arrays hold
                // {string, Guid}.
                var ______arguments = new object[] { token, guid };
                // ______typeParameters12 and ______typeParameters2 hold the same types, so both
                // lookups name the same interface method.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetStatusAsync", ______typeParameters12, null);
                try { return await ((Task<Bridania.Revit.Dto.BomProjectStatus>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomProjectDto> IBomProjectApi.GetAsync(global::System.Guid guid, bool includeCounts)
            {
                // Interface callers of the guid-and-includeCounts overload reach this body.
                var ______arguments = new object[] { guid, includeCounts };
                // {Guid, bool} again separates this overload from the other two GetAsync
                // signatures.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters13, null);
                try { return await ((Task<Bridania.Revit.Dto.BomProjectDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomProjectDto> IBomProjectApi.GetAsync(string token, global::System.Guid guid)
            {
                // Token overload of GetAsync reached through the interface; the argument order is
                // token, then guid.
                var ______arguments = new object[] { token, guid };
                // ______typeParameters14 is {string, Guid}; with the name GetAsync that matches
                // only the token overload.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters14, null);
                try { return await ((Task<Bridania.Revit.Dto.BomProjectDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomProjectsOverviewDto> IBomProjectApi.GetAsync(Bridania.Revit.Dto.BomProjectFilterDto filter)
            {
                // The filter is the only argument, as in the public filter overload.
                var ______arguments = new object[] { filter };
                // ______typeParameters15 is {BomProjectFilterDto}, which selects the
                // overview-returning overload.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters15, null);
                try { return await ((Task<Bridania.Revit.Dto.BomProjectsOverviewDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.ProjectDashboardDto> IBomProjectApi.GetDashboardAsync(global::System.Guid guid)
            {
                // Dashboard request through the interface; the single Guid slot matches
                // ______typeParameters16.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDashboardAsync", ______typeParameters16, null);
                // Failures are caught and rethrown, so the caller sees them when it awaits.
                try { return await ((Task<Bridania.Revit.Dto.ProjectDashboardDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<DateTime> IBomProjectApi.GetModificationDateAsync(string token, global::System.Guid guid)
            {
                // Interface route for the modification date lookup; token and guid keep the
                // declared order.
                var ______arguments = new object[] { token, guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetModificationDateAsync", ______typeParameters17, null);
                // The cast to Task<DateTime> must match the return type of the interface method.
                try { return await ((Task<DateTime>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<bool> IBomProjectApi.IsOwnerAsync(global::System.Guid guid)
            {
                // Interface route for the ownership check, with the Guid as its only argument.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("IsOwnerAsync", ______typeParameters18, null);
                // The bool is returned as the request function produced it.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <summary>
            /// Each static array lists an interface method's parameter types in declaration order;
            /// paired with the method name, it lets the request builder resolve overloads.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(Bridania.Revit.Dto.BomProjectDto) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::System.Guid), typeof(Bridania.Revit.Dto.BomProjectDto) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::System.Guid) };
            /// <summary>
            /// Several arrays here hold identical types, such as {string, Guid}; each is a separate
            /// object, and the method name plus these element types decide the lookup.
            /// </summary>
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(string), typeof(global::System.Guid) };
            /// <summary>
            /// {Guid, bool} is the only signature here with a bool, used by the includeCounts
            /// overload of GetAsync.
            /// </summary>
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::System.Guid), typeof(bool) };
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(string), typeof(global::System.Guid) };
            /// <summary>
            /// {BomProjectFilterDto} appears twice, once for the public filter overload and once
            /// for its interface twin.
            /// </summary>
            private static readonly Type[] ______typeParameters5 = new Type[] { typeof(Bridania.Revit.Dto.BomProjectFilterDto) };
            private static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters7 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters8 = new Type[] { typeof(global::System.Guid) };
            /// <summary>
            /// From this array through ______typeParameters18, each array serves one explicit
            /// interface implementation, in the same order as the public methods above.
            /// </summary>
            private static readonly Type[] ______typeParameters9 = new Type[] { typeof(Bridania.Revit.Dto.BomProjectDto) };
            private static readonly Type[] ______typeParameters10 = new Type[] { typeof(global::System.Guid), typeof(Bridania.Revit.Dto.BomProjectDto) };
            private static readonly Type[] ______typeParameters11 = new Type[] { typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters12 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters13 = new Type[] { typeof(global::System.Guid), typeof(bool) };
            private static readonly Type[] ______typeParameters14 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters15 = new Type[] { typeof(Bridania.Revit.Dto.BomProjectFilterDto) };
            private static readonly Type[] ______typeParameters16 = new Type[] { typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters17 = new Type[] { typeof(string), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters18 = new Type[] { typeof(global::System.Guid) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        #pragma warning disable
        private class BridaniaRevitApiIntegrationIBomProjectUserApi : IBomProjectUserApi
        #pragma warning restore
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Request builder that turns a method name and parameter-type list into a function
            /// that performs the HTTP call; set once, in the constructor.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomProjectUserApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Every request function gets this same HttpClient, so its base address and
                // default headers apply to all calls made through this object.
                Client = client;
                // Neither argument is checked for null; a null builder fails on the first method
                // call, not at construction.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomProjectUserDto> AddAsync(global::System.Guid guid, Bridania.Revit.Dto.BomProjectUserDto projectUserDto)
            {
                // The project guid comes first, then the DTO, matching {Guid, BomProjectUserDto}.
                var ______arguments = new object[] { guid, projectUserDto };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters, null);
                // The result type is a BomProjectUserDto, unlike IBomProjectApi.AddAsync, whose
                // result is a bool.
                try { return await ((Task<Bridania.Revit.Dto.BomProjectUserDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task UpdateAsync(global::System.Guid guid, int id, Bridania.Revit.Dto.BomProjectUserDto projectUserDto)
            {
                // Three slots: the project guid, the int id, then the DTO; the int is boxed into
                // the array.
                var ______arguments = new object[] { guid, id, projectUserDto };
                // ______typeParameters0 is {Guid, int, BomProjectUserDto}, the only
                // three-parameter signature in this class.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateAsync", ______typeParameters0, null);
                // No value is expected: the object is cast to the non-generic Task and only
                // awaited, so finishing or throwing is the whole outcome.
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<bool> UpdateFavoriteAsync(global::System.Guid guid)
            {
                // The project guid is the only input.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateFavoriteAsync", ______typeParameters1, null);
                // The bool result is returned unchanged.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task DeleteAsync(global::System.Guid guid, int id)
            {
                // guid, then id; the array must keep that order to match {Guid, int}.
                var ______arguments = new object[] { guid, id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters2, null);
                // Like UpdateAsync, the non-generic Task only signals completion or failure.
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<IEnumerable<Bridania.Revit.Dto.BomProjectUserDto>> GetAsync(global::System.Guid guid)
            {
                // The project guid is the only argument of the user-list request.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters3, null);
                // The cast target is Task<IEnumerable<BomProjectUserDto>>; which concrete
                // collection stands behind the interface depends on what the request function
                // produces.
                try { return await ((Task<IEnumerable<Bridania.Revit.Dto.BomProjectUserDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomProjectUserDto> IBomProjectUserApi.AddAsync(global::System.Guid guid, Bridania.Revit.Dto.BomProjectUserDto projectUserDto)
            {
                // Calls through IBomProjectUserApi use this body, not the public AddAsync; the
                // arguments and types are the same.
                var ______arguments = new object[] { guid, projectUserDto };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters4, null);
                // Returns the DTO the request yields.
                try { return await ((Task<Bridania.Revit.Dto.BomProjectUserDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task IBomProjectUserApi.UpdateAsync(global::System.Guid guid, int id, Bridania.Revit.Dto.BomProjectUserDto projectUserDto)
            {
                // Interface route for UpdateAsync; the guid, id and DTO order must match
                // ______typeParameters5.
                var ______arguments = new object[] { guid, id, projectUserDto };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateAsync", ______typeParameters5, null);
                // Awaited only for completion, as in the public version.
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<bool> IBomProjectUserApi.UpdateFavoriteAsync(global::System.Guid guid)
            {
                // Interface route for UpdateFavoriteAsync with the single Guid.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateFavoriteAsync", ______typeParameters6, null);
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task IBomProjectUserApi.DeleteAsync(global::System.Guid guid, int id)
            {
                // Interface route for DeleteAsync; ______typeParameters7 is {Guid, int}.
                var ______arguments = new object[] { guid, id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters7, null);
                try { await ((Task)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<IEnumerable<Bridania.Revit.Dto.BomProjectUserDto>> IBomProjectUserApi.GetAsync(global::System.Guid guid)
            {
                // Interface route for the user list; the Guid is the only argument.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters8, null);
                // The same collection cast as the public GetAsync.
                try { return await ((Task<IEnumerable<Bridania.Revit.Dto.BomProjectUserDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <summary>
            /// Parameter-type lists in declaration order; each array is paired with a method name
            /// when the request function is built.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(global::System.Guid), typeof(Bridania.Revit.Dto.BomProjectUserDto) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(Bridania.Revit.Dto.BomProjectUserDto) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::System.Guid), typeof(int) };
            /// <summary>
            /// A lone {Guid} serves both UpdateFavoriteAsync and GetAsync; the method name chooses
            /// between them.
            /// </summary>
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::System.Guid) };
            /// <summary>
            /// This array and the ones after it mirror the first five, one for each explicit
            /// interface implementation.
            /// </summary>
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(global::System.Guid), typeof(Bridania.Revit.Dto.BomProjectUserDto) };
            private static readonly Type[] ______typeParameters5 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(Bridania.Revit.Dto.BomProjectUserDto) };
            private static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters7 = new Type[] { typeof(global::System.Guid), typeof(int) };
            private static readonly Type[] ______typeParameters8 = new Type[] { typeof(global::System.Guid) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        #pragma warning disable
        private class BridaniaRevitApiIntegrationIBomQuickScanApi : IBomQuickScanApi
        #pragma warning restore
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set once by the constructor and used by both quick scan calls.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomQuickScanApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The same HttpClient is used for uploads and reads of quick scans.
                Client = client;
                // Stored without any check; every method calls it on each request.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<int> AddAsync(string token, byte[] compressedQuickScan, global::System.Guid guid)
            {
                // The byte array goes into the second slot, between token and guid, as {string,
                // byte[], Guid} requires.
                var ______arguments = new object[] { token, compressedQuickScan, guid };
                // ______typeParameters has no numeric suffix and is the first array of this class,
                // {string, byte[], Guid}.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters, null);
                // The int result is returned unchanged.
                try { return await ((Task<int>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<Bridania.Revit.Dto.BomQuickScanDto> GetAsync(global::System.Guid guid, int id, Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                // guid, id and filter fill three slots in that order, matching {Guid, int,
                // BomArticleFilterDto}.
                var ______arguments = new object[] { guid, id, filter };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters0, null);
                // The cast must match Task<BomQuickScanDto>, or the await never starts and
                // InvalidCastException is thrown.
                try { return await ((Task<Bridania.Revit.Dto.BomQuickScanDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<int> IBomQuickScanApi.AddAsync(string token, byte[] compressedQuickScan, global::System.Guid guid)
            {
                // Calls through IBomQuickScanApi use this body; the arguments are the same as in
                // the public AddAsync.
                var ______arguments = new object[] { token, compressedQuickScan, guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", ______typeParameters1, null);
                // The int result passes through unchanged.
                try { return await ((Task<int>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<Bridania.Revit.Dto.BomQuickScanDto> IBomQuickScanApi.GetAsync(global::System.Guid guid, int id, Bridania.Revit.Dto.BomArticleFilterDto filter)
            {
                // Interface route for GetAsync; ______typeParameters2 holds the same three types
                // as ______typeParameters0.
                var ______arguments = new object[] { guid, id, filter };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters2, null);
                try { return await ((Task<Bridania.Revit.Dto.BomQuickScanDto>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <summary>
            /// Only two distinct signatures occur in this class, each listed twice: once for a
            /// public method and once for its explicit twin.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(string), typeof(byte[]), typeof(global::System.Guid) };
            /// <summary>
            /// BomArticleFilterDto appears only in this signature and its copy below.
            /// </summary>
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(Bridania.Revit.Dto.BomArticleFilterDto) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(string), typeof(byte[]), typeof(global::System.Guid) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::System.Guid), typeof(int), typeof(Bridania.Revit.Dto.BomArticleFilterDto) };
        }

        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        #pragma warning disable
        private partial class BridaniaRevitApiIntegrationIBomScanApi : IBomScanApi
        #pragma warning restore
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Read by every scan method, so it must be set before any call; the constructor does
            /// this.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public BridaniaRevitApiIntegrationIBomScanApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // One HttpClient serves every scan request made through this object.
                Client = client;
                // Stored as passed; no null check is made.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<byte[]> GetElements(string token, global::System.Guid projectGuid)
            {
                // token, then projectGuid, the argument order shared by five of the six scan
                // methods.
                var ______arguments = new object[] { token, projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetElements", ______typeParameters, null);
                // The byte[] is returned exactly as the request function produced it; no
                // decompression or parsing happens here.
                try { return await ((Task<byte[]>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<IEnumerable<Bridania.Revit.Dto.Addin.AssemblyTypeDto>> GetAssemblies(string token, global::System.Guid projectGuid)
            {
                // Same {string, Guid} argument shape as GetElements; the method name picks
                // GetAssemblies.
                var ______arguments = new object[] { token, projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAssemblies", ______typeParameters0, null);
                // The result is an IEnumerable of AssemblyTypeDto; what collection backs it
                // depends on the request function.
                try { return await ((Task<IEnumerable<Bridania.Revit.Dto.Addin.AssemblyTypeDto>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<HashSet<string>> AddScanElements(string token, global::System.Guid projectGuid, byte[] scanResult)
            {
                // scanResult is the third slot, after token and projectGuid; the array is put into
                // the object array as is.
                var ______arguments = new object[] { token, projectGuid, scanResult };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddScanElements", ______typeParameters1, null);
                // Casting to Task<HashSet<string>> means the result can hold no duplicate strings.
                try { return await ((Task<HashSet<string>>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<bool> SetRedundantNestedArticles(string token, global::System.Guid projectGuid)
            {
                // Another token-and-projectGuid call; only the name SetRedundantNestedArticles
                // separates it from its neighbours.
                var ______arguments = new object[] { token, projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SetRedundantNestedArticles", ______typeParameters2, null);
                // The bool is returned unchanged.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<bool> ResolveDuplicateUnknownArticles(string token, global::System.Guid projectGuid)
            {
                // Same argument shape as SetRedundantNestedArticles; the method name selects
                // ResolveDuplicateUnknownArticles.
                var ______arguments = new object[] { token, projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ResolveDuplicateUnknownArticles", ______typeParameters3, null);
                // The bool from the request function is returned directly.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            public async Task<bool> UpdateLastSynchronizationInfo(string token, global::System.Guid projectGuid)
            {
                // token and projectGuid in declaration order, as for the other calls of this kind.
                var ______arguments = new object[] { token, projectGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateLastSynchronizationInfo", ______typeParameters4, null);
                // As with every method here, a failure is caught and rethrown to the caller.
                try { return await ((Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }

            /// <inheritdoc />
            async Task<byte[]> IBomScanApi.GetElements(string token, global::System.Guid projectGuid)
            {
                // Calls through IBomScanApi reach this body instead of the public GetElements; the
                // arguments are the same.
                var ______arguments = new object[] { token, projectGuid };
                // ______typeParameters5 is the {string, Guid} lookup for the interface's
                // GetElements.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetElements", ______typeParameters5, null);
                // Returns the raw bytes, as the public version does.
                try { return await ((Task<byte[]>)______func(Client, ______arguments)).ConfigureAwait(false); }
                catch(Exception ex) { throw ex; }
            }
        }
    }
}
