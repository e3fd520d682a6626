/*
 * Implements the ITagAndScheduleApi, IUserApi and IBelvodorCatalogApi HTTP clients on top of
 * Refit's IRequestBuilder. Every method follows the same path. It packs its arguments into an
 * object array in parameter order. It asks requestBuilder for the request function of the
 * interface method, named by string and matched by a static parameter-type array. It then invokes
 * that function with Client, casts the returned object to the method's Task type and awaits it.
 * Each instance keeps only the HttpClient and builder it was given, so all its calls share that
 * client's base address and default headers.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

#pragma warning disable
namespace Refit.Implementation
{
    static partial class GeneratedBridania_Revit_Api_Integration
    {
        partial class BridaniaRevitApiIntegrationITagAndScheduleApi : ITagAndScheduleApi
        {
            /// <summary>
            /// Parameter-type arrays that let BuildRestResultFuncForMethod tell same-named
            /// interface overloads apart, for example (string, List&lt;int&gt;) for
            /// GetFilesByIdsAsync. They must list the parameter types in declaration order. Being
            /// static, they are built once per type rather than on every call.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(BimTagAndScheduleFilterDto) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(string), typeof(List<int>) };
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(BimTagAndScheduleFilterDto) };
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(BimTagAndScheduleFilterDto) };
            static readonly Type[] ______typeParameters3 = new Type[] { typeof(string), typeof(List<int>) };
            static readonly Type[] ______typeParameters4 = new Type[] { typeof(BimTagAndScheduleFilterDto) };
            /// <summary>
            /// Called only when the caller holds the concrete class; calls through an
            /// ITagAndScheduleApi reference go to the explicit implementation further down, which
            /// builds the same request.
            /// </summary>
            public async Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.BimTagAndScheduleDto>> GetFilesByIdsAsync(string token, System.Collections.Generic.List<int> tagAndScheduleIds)
            {
                // Order must match the interface signature, because the request function reads
                // arguments by position.
                var arguments = new object[] { token, tagAndScheduleIds };
                // Yields a delegate from (HttpClient, object[]) to object; for a Task-returning
                // method that object is the running request task.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFilesByIdsAsync", ______typeParameters0);
                try
                {
                    // The cast is required because the delegate result is typed as object; it
                    // succeeds only while this return type matches the interface method's.
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.BimTagAndScheduleDto>>)func(Client, arguments);
                    // ConfigureAwait(false) resumes on a pool thread rather than the caller's
                    // synchronization context, so a caller blocking on this task from a UI thread
                    // does not deadlock.
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    // Failures from sending the request or reading the response reach the caller,
                    // including Refit's ApiException for a non-success status.
                    throw ex;
                }
            }


            public async Task<System.Collections.Generic.IList<int>> GetAllIdsAsync(Bridania.Revit.Dto.BimTagAndScheduleFilterDto filter)
            {
                var arguments = new object[] { filter };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllIdsAsync", ______typeParameters1);
                try
                {
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IList<int>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Explicit implementation: the class has no public GetAllAsync, so this is reachable
            /// only through an ITagAndScheduleApi reference.
            /// </summary>
            async Task<Bridania.Revit.Dto.BimTagsAndSchedulesDto> global::Bridania.Revit.Api.Integration.ITagAndScheduleApi.GetAllAsync(Bridania.Revit.Dto.BimTagAndScheduleFilterDto filter)
            {
                var arguments = new object[] { filter };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAsync", ______typeParameters2);
                try
                {
                    var result = (System.Threading.Tasks.Task<Bridania.Revit.Dto.BimTagsAndSchedulesDto>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Interface calls to GetFilesByIdsAsync land here instead of on the public method
            /// above; both produce the same request.
            /// </summary>
            async Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.BimTagAndScheduleDto>> global::Bridania.Revit.Api.Integration.ITagAndScheduleApi.GetFilesByIdsAsync(string token, System.Collections.Generic.List<int> tagAndScheduleIds)
            {
                var arguments = new object[] { token, tagAndScheduleIds };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFilesByIdsAsync", ______typeParameters3);
                try
                {
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.BimTagAndScheduleDto>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


            async Task<System.Collections.Generic.IList<int>> global::Bridania.Revit.Api.Integration.ITagAndScheduleApi.GetAllIdsAsync(Bridania.Revit.Dto.BimTagAndScheduleFilterDto filter)
            {
                var arguments = new object[] { filter };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllIdsAsync", ______typeParameters4);
                try
                {
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IList<int>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


        }
        /// <summary>
        /// IUserApi client; the attributes hide it from IntelliSense and code coverage, and make
        /// the debugger step over it.
        /// </summary>
        [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        class BridaniaRevitApiIntegrationIUserApi : IUserApi
        {
            /// <summary>
            /// Assigned once in the constructor and shared by every call on this instance.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            public System.Net.Http.HttpClient Client { get; }
            static readonly Type[] ______typeParameters = new Type[] { typeof(string) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(string) };
            /// <summary>
            /// Neither argument is checked; a null builder only fails, with NullReferenceException,
            /// when the first method runs.
            /// </summary>
            public BridaniaRevitApiIntegrationIUserApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            public async Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.UserDto>> GetAsync(string searchText)
            {
                var arguments = new object[] { searchText };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters);
                try
                {
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Explicit counterpart of the public GetAsync; calls through an IUserApi reference run
            /// this one.
            /// </summary>
            async Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.UserDto>> global::Bridania.Revit.Api.Integration.IUserApi.GetAsync(string searchText)
            {
                var arguments = new object[] { searchText };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters0);
                try
                {
                    var result = (System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


        }
        [Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        class BridaniaRevitApiIntegrationIBelvodorCatalogApi : IBelvodorCatalogApi
        {
            readonly IRequestBuilder requestBuilder;
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Both arrays describe (Guid, HashSet&lt;string&gt;) and must follow
            /// GetByArticleNumbersAsync's signature.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(Guid), typeof(HashSet<string>) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(Guid), typeof(HashSet<string>) };
            public BridaniaRevitApiIntegrationIBelvodorCatalogApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <summary>
            /// Taking a HashSet means duplicate article numbers are already collapsed before the
            /// request is built.
            /// </summary>
            public async Task<Dictionary<string, string>> GetByArticleNumbersAsync(Guid projectGuid, HashSet<string> articleNumbers)
            {
                var arguments = new object[] { projectGuid, articleNumbers };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleNumbersAsync", ______typeParameters);
                try
                {
                    var result = (Task<Dictionary<string, string>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }


            async Task<Dictionary<string, string>> global::Bridania.Revit.Api.Integration.IBelvodorCatalogApi.GetByArticleNumbersAsync(Guid projectGuid, HashSet<string> articleNumbers)
            {
                var arguments = new object[] { projectGuid, articleNumbers };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetByArticleNumbersAsync", ______typeParameters0);
                try
                {
                    var result = (Task<Dictionary<string, string>>)func(Client, arguments);
                    return await result.ConfigureAwait(false);
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }



        }
    }
}
#pragma warning restore
