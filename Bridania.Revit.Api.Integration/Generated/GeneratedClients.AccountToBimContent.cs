/*
 * Implements several HTTP API interfaces as thin wrappers that pass each call to Refit. Each class
 * holds an HttpClient and an IRequestBuilder received at construction. Each method packs its
 * arguments into an object array and asks the builder for a request delegate matching the
 * interface method by name and parameter types. It then invokes that delegate with the client and
 * arguments, casts the returned object to the declared task type and awaits it. No method here
 * reads state left by an earlier call, so calls need no particular order; only the client and
 * builder are shared. Some members appear twice, once public and once as an explicit interface
 * implementation, and calls made through the interface reach the explicit one.
 */
#pragma warning disable
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Refit.Implementation
{
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude = true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static partial class GeneratedBridania_Revit_Api_Integration
    {
        /// <summary>
        /// Client for the account endpoints. Both calls return IApiResponse&lt;UserDto&gt;, so with
        /// Refit an unsuccessful HTTP status comes back as a response object to inspect rather than
        /// as a thrown exception. The other classes here return body types directly and throw on
        /// failure. The attributes keep the class out of coverage reports and IntelliSense and let
        /// the debugger step over it.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class BridaniaRevitApiIntegrationIAccountApi : global::Bridania.Revit.Api.Integration.IAccountApi
        {
            /// <summary>
            /// Turns interface method names and parameter types into request delegates. It is set
            /// once in the constructor, and every call in this class builds its request from it.
            /// </summary>
            readonly Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Every request of this class is sent through this one instance, so its base address,
            /// default headers and timeout apply to all of them.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Both dependencies are stored exactly as passed and used unchanged by every later
            /// call.
            /// </summary>
            public BridaniaRevitApiIntegrationIAccountApi(System.Net.Http.HttpClient client, Refit.IRequestBuilder requestBuilder) { Client = client; this.requestBuilder = requestBuilder; }





            /// <summary>
            /// Reachable only on the concrete class type. A caller holding an IAccountApi reference
            /// runs the explicit SignInAsync below instead, so a change to this body does not reach
            /// those callers.
            /// </summary>
            public async Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>> SignInAsync(global::Bridania.Revit.Dto.SignInDto signInDto)
            {
                // Refit binds these values to the interface method's parameters by position, so
                // their order must match both the Type[] on the next line and the interface
                // signature.
                var arguments = new object[] { signInDto };
                // The name plus the parameter type list select the IAccountApi method whose
                // attributes supply the HTTP verb, path and body mapping. The null means the
                // method has no generic type arguments.
                var func = requestBuilder.BuildRestResultFuncForMethod("SignInAsync", new Type[] { typeof(global::Bridania.Revit.Dto.SignInDto)  }, null );

                try
                {
                    // Calling the delegate starts the request and returns the task as object. The
                    // cast restores the task type, which must match the interface method's return
                    // type exactly.
                    var task = (Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    // ConfigureAwait(false) lets the continuation run without returning to the
                    // caller's synchronization context, which it does not need because it only
                    // hands the result back.
                    var result = await task.ConfigureAwait(false);
                    // On an unsuccessful status, Content is not filled and Error carries the
                    // failure, so callers should check IsSuccessStatusCode before reading the
                    // user.
                    return result;

                }
                catch (Exception ex)
                {

                    // A bare throw rethrows the same exception with its original stack trace, so
                    // network and timeout failures reach the caller unchanged.
                    throw;
                }
            }

            /// <summary>
            /// The token is an ordinary string parameter. Whether it travels as a header, query
            /// value or path segment is decided by the attributes on IAccountApi.GetAsync, not
            /// here.
            /// </summary>
            public async Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>> GetAsync(string token)
            {
                var arguments = new object[] { token };
                // The overload is chosen from the declared types, not the runtime types of the
                // arguments. A null token therefore still resolves to this method instead of
                // failing the lookup.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", new Type[] { typeof(string)  }, null );

                try
                {
                    var task = (Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    // The task completes once the response has been received and wrapped, whether
                    // or not its status indicated success.
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }



            /// <summary>
            /// Runs for every caller that holds the object as IAccountApi, which is how Refit's
            /// factory methods hand it out. Its body matches the public method above.
            /// </summary>
            async Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>> global::Bridania.Revit.Api.Integration.IAccountApi.SignInAsync(global::Bridania.Revit.Dto.SignInDto signInDto)
            {
                var arguments = new object[] { signInDto };
                // The lookup key is the same as in the public version, so both bodies send the
                // same request for the same input.
                var func = requestBuilder.BuildRestResultFuncForMethod("SignInAsync", new Type[] { typeof(global::Bridania.Revit.Dto.SignInDto)  }, null );

                try
                {
                    var task = (Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    // As above, an unsuccessful status is reported through the returned response
                    // rather than as an exception.
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Interface-side GetAsync: callers holding IAccountApi reach this body, not the public
            /// method of the same signature.
            /// </summary>
            async Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>> global::Bridania.Revit.Api.Integration.IAccountApi.GetAsync(string token)
            {
                var arguments = new object[] { token };
                // The Type[] with a single string selects the one-argument GetAsync; if its
                // interface signature changes, this array and the public copy both need the same
                // change.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", new Type[] { typeof(string)  }, null );

                try
                {
                    var task = (Task<Refit.IApiResponse<global::Bridania.Revit.Dto.UserDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }
            private static readonly Type[] ______typeParameters = new[] { typeof(global::Bridania.Revit.Dto.SignInDto) };
            private static readonly Type[] ______typeParameters0 = new[] { typeof(string) };
            private static readonly Type[] ______typeParameters1 = new[] { typeof(global::Bridania.Revit.Dto.SignInDto) };
            private static readonly Type[] ______typeParameters2 = new[] { typeof(string) };
        }

        /// <summary>
        /// Client for assembly actions. Its calls return bool and a list directly, so Refit
        /// deserializes the response body and throws an ApiException when the status is
        /// unsuccessful.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class BridaniaRevitApiIntegrationIAssemblyActionApi : global::Bridania.Revit.Api.Integration.IAssemblyActionApi
        {
            /// <summary>
            /// Shared by both calls in this class; it is set once in the constructor and never
            /// replaced.
            /// </summary>
            readonly Refit.IRequestBuilder requestBuilder;

            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores the client and builder exactly as given; no request is made until a method is
            /// called.
            /// </summary>
            public BridaniaRevitApiIntegrationIAssemblyActionApi(System.Net.Http.HttpClient client, Refit.IRequestBuilder requestBuilder) { Client = client; this.requestBuilder = requestBuilder; }





            /// <summary>
            /// Sends a token, project id, type name and list of actions in one request. How each
            /// one is placed in the request comes from the interface attributes.
            /// </summary>
            public async Task<bool> AddAsync(string token, Guid projectGuid, string assemblyTypeName, List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto> assemblyActions)
            {
                // Example: token "t", a project Guid, name "Wall" and a list of three actions
                // become [ "t", Guid, "Wall", list ]. The Guid is boxed. Swapping the two strings
                // here would send each in the other's place with no error, because both slots are
                // typed string.
                var arguments = new object[] { token, projectGuid, assemblyTypeName, assemblyActions };
                // The four types must appear in the same order as the values in the arguments
                // array above.
                var func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", new Type[] { typeof(string), typeof(Guid), typeof(string), typeof(List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>)  }, null );

                try
                {
                    // The bool is read from the response body by the configured content
                    // serializer. A body that is not a boolean makes the await below throw.
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Ids come as a HashSet, so adding the same id twice keeps only one and the request
            /// cannot repeat an id.
            /// </summary>
            public async Task<List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>> GetByAssemblyIdsAsync(Guid projectGuid, HashSet<int> assemblyTypeIds)
            {
                var arguments = new object[] { projectGuid, assemblyTypeIds };
                // Guid plus HashSet<int> identify the interface method; passing any other
                // collection type would require a matching interface overload.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyIdsAsync", new Type[] { typeof(Guid), typeof(HashSet<int>)  }, null );

                try
                {
                    // The list is whatever the body deserializes to; with System.Text.Json a JSON
                    // null body yields null rather than an empty list.
                    var task = (Task<List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }



            /// <summary>
            /// Interface-side AddAsync: this is the body run by callers that hold an
            /// IAssemblyActionApi, and it mirrors the public version above.
            /// </summary>
            async Task<bool> global::Bridania.Revit.Api.Integration.IAssemblyActionApi.AddAsync(string token, Guid projectGuid, string assemblyTypeName, List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto> assemblyActions)
            {
                var arguments = new object[] { token, projectGuid, assemblyTypeName, assemblyActions };
                // Same name and parameter types as the public version, so both resolve to the same
                // interface method and request.
                var func = requestBuilder.BuildRestResultFuncForMethod("AddAsync", new Type[] { typeof(string), typeof(Guid), typeof(string), typeof(List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>)  }, null );

                try
                {
                    var task = (Task<bool>)func(Client, arguments);
                    // Refit throws on an unsuccessful status before a value is produced, so
                    // reaching the return means the request succeeded.
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Interface-side GetByAssemblyIdsAsync, identical in behavior to the public method of
            /// the same signature.
            /// </summary>
            async Task<List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>> global::Bridania.Revit.Api.Integration.IAssemblyActionApi.GetByAssemblyIdsAsync(Guid projectGuid, HashSet<int> assemblyTypeIds)
            {
                var arguments = new object[] { projectGuid, assemblyTypeIds };
                // The lookup uses the declared HashSet<int> type; the set's contents play no part
                // in choosing the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetByAssemblyIdsAsync", new Type[] { typeof(Guid), typeof(HashSet<int>)  }, null );

                try
                {
                    var task = (Task<List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>>)func(Client, arguments);
                    // The list is created fresh from the response body on every call; nothing is
                    // cached between calls.
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    // Failures from building or sending the request, or from reading the body,
                    // propagate to the caller.
                    throw;
                }
            }
            private static readonly Type[] ______typeParameters = new[] { typeof(string), typeof(Guid), typeof(string), typeof(List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>) };
            private static readonly Type[] ______typeParameters0 = new[] { typeof(Guid), typeof(HashSet<int>) };
            private static readonly Type[] ______typeParameters1 = new[] { typeof(string), typeof(Guid), typeof(string), typeof(List<global::Bridania.Revit.Dto.Addin.AssemblyActionDto>) };
            private static readonly Type[] ______typeParameters2 = new[] { typeof(Guid), typeof(HashSet<int>) };
        }

        /// <summary>
        /// Client for a connector API with two project and schedule calls, each returning a bool
        /// read from the response body. Refit throws on an unsuccessful status.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class BridaniaRevitApiIntegrationIBamConnectorApi : global::Bridania.Revit.Api.Integration.IBamConnectorApi
        {
            /// <summary>
            /// Builder used by both methods of this class to resolve their request delegates.
            /// </summary>
            readonly Refit.IRequestBuilder requestBuilder;

            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores the given client and builder; all four method bodies below use this same
            /// pair.
            /// </summary>
            public BridaniaRevitApiIntegrationIBamConnectorApi(System.Net.Http.HttpClient client, Refit.IRequestBuilder requestBuilder) { Client = client; this.requestBuilder = requestBuilder; }





            /// <summary>
            /// Example: projectGuid g, scheduleId 42 and isPrefabNumberRequested true become
            /// arguments [g, 42, true], with the int and bool boxed, matched against types [Guid,
            /// int, bool].
            /// </summary>
            public async Task<bool> RequestPrefabNumbersAsync(Guid projectGuid, int scheduleId, bool isPrefabNumberRequested)
            {
                var arguments = new object[] { projectGuid, scheduleId, isPrefabNumberRequested };
                // The bool parameter is part of the lookup key, so this resolves to the
                // three-parameter interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("RequestPrefabNumbersAsync", new Type[] { typeof(Guid), typeof(int), typeof(bool)  }, null );

                try
                {
                    // The returned bool comes from the response body, not from the HTTP status.
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Same Guid and int shape as the call above minus the flag; the different method name
            /// alone keeps the two lookups apart.
            /// </summary>
            public async Task<bool> GetSGtinAsync(Guid projectGuid, int scheduleId)
            {
                var arguments = new object[] { projectGuid, scheduleId };
                // Types [Guid, int] must stay in step with the arguments array and the interface
                // signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSGtinAsync", new Type[] { typeof(Guid), typeof(int)  }, null );

                try
                {
                    // A body that does not deserialize to bool makes the await throw instead of
                    // returning false.
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }



            /// <summary>
            /// Interface-side RequestPrefabNumbersAsync: callers holding IBamConnectorApi run this
            /// body.
            /// </summary>
            async Task<bool> global::Bridania.Revit.Api.Integration.IBamConnectorApi.RequestPrefabNumbersAsync(Guid projectGuid, int scheduleId, bool isPrefabNumberRequested)
            {
                var arguments = new object[] { projectGuid, scheduleId, isPrefabNumberRequested };
                // Identical lookup to the public version, so either entry point sends the same
                // request for the same arguments.
                var func = requestBuilder.BuildRestResultFuncForMethod("RequestPrefabNumbersAsync", new Type[] { typeof(Guid), typeof(int), typeof(bool)  }, null );

                try
                {
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Interface-side GetSGtinAsync, matching the public version above.
            /// </summary>
            async Task<bool> global::Bridania.Revit.Api.Integration.IBamConnectorApi.GetSGtinAsync(Guid projectGuid, int scheduleId)
            {
                var arguments = new object[] { projectGuid, scheduleId };
                // Resolves to the two-parameter interface method exactly as the public version
                // does.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSGtinAsync", new Type[] { typeof(Guid), typeof(int)  }, null );

                try
                {
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    // Exceptions propagate unchanged, with their original stack trace kept.
                    throw;
                }
            }
            private static readonly Type[] ______typeParameters = new[] { typeof(Guid), typeof(int), typeof(bool) };
            private static readonly Type[] ______typeParameters0 = new[] { typeof(Guid), typeof(int) };
            private static readonly Type[] ______typeParameters1 = new[] { typeof(Guid), typeof(int), typeof(bool) };
            private static readonly Type[] ______typeParameters2 = new[] { typeof(Guid), typeof(int) };
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class BridaniaRevitApiIntegrationIBimContentApi : global::Bridania.Revit.Api.Integration.IBimContentApi
        {
            /// <summary>
            /// Builder for the content client. Several methods share a name and differ only by a
            /// leading token string, so the Type[] passed with each name is what selects the
            /// overload. For DeleteBimContentById, GetSingleOrDefault and SaveBimContent, interface
            /// callers reach the explicit versions at the end of the class.
            /// </summary>
            readonly Refit.IRequestBuilder requestBuilder;

            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// The same client and builder serve every content call; none of them keeps any state
            /// of its own.
            /// </summary>
            public BridaniaRevitApiIntegrationIBimContentApi(System.Net.Http.HttpClient client, Refit.IRequestBuilder requestBuilder) { Client = client; this.requestBuilder = requestBuilder; }





            /// <summary>
            /// The result is the bool carried in the response body; Refit throws on an unsuccessful
            /// status.
            /// </summary>
            public async Task<bool> DeleteBimContentById(int id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteBimContentById", new Type[] { typeof(int)  }, null );

                try
                {
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Example: (5, 0, false, "g", null, null) becomes arguments [5, 0, false, "g", null,
            /// null]. Null strings do not affect overload selection, because the Type[] lists
            /// string for all three.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BimContentDto> GetSingleOrDefault(int bimContentId, int genericModelId, bool includeSource, string gtin, string gln, string articleNumber)
            {
                var arguments = new object[] { bimContentId, genericModelId, includeSource, gtin, gln, articleNumber };
                // Six declared types, three of them string. The order of gtin, gln and
                // articleNumber must match the interface, because a mix-up would bind values
                // silently.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSingleOrDefault", new Type[] { typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string)  }, null );

                try
                {
                    // The DTO is whatever the body deserializes to; a JSON null body yields null.
                    var task = (Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends the whole DTO and returns the ResultStatus read from the response body.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.ResultStatus> SaveBimContent(global::Bridania.Revit.Dto.BimContentDto bimContent)
            {
                var arguments = new object[] { bimContent };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveBimContent", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.ResultStatus>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// One DTO carries the paging parameters; whether it becomes a body or query values is
            /// set by the interface attributes.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BimContentPaginationModelDto> GetBimContentsWithPagination(global::Bridania.Revit.Dto.PaginationParamaterDto paginationParamaters)
            {
                var arguments = new object[] { paginationParamaters };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsWithPagination", new Type[] { typeof(global::Bridania.Revit.Dto.PaginationParamaterDto)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.BimContentPaginationModelDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Returns a plain Task: nothing is read from the body, but Refit still throws when the
            /// status is unsuccessful.
            /// </summary>
            public async Task UpdateBimContentPublishStatus(int id, global::Bridania.Revit.Dto.BimContentStatus publishStatus)
            {
                // The int and the enum value are both boxed into the argument array.
                var arguments = new object[] { id, publishStatus };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentPublishStatus", new Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.BimContentStatus)  }, null );

                try
                {
                    // Cast to non-generic Task because the interface method returns no value;
                    // awaiting it only waits for the request to finish.
                    var task = (Task)func(Client, arguments);
                    await task.ConfigureAwait(false);

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends one document DTO and returns nothing; failure is reported only by an
            /// exception.
            /// </summary>
            public async Task SaveBimContentDocument(global::Bridania.Revit.Dto.BimContentDocumentDto document)
            {
                var arguments = new object[] { document };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveBimContentDocument", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentDocumentDto)  }, null );

                try
                {
                    var task = (Task)func(Client, arguments);
                    await task.ConfigureAwait(false);

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Passes only the article number; any further filtering depends on the endpoint behind
            /// the interface method.
            /// </summary>
            public async Task<List<global::Bridania.Revit.Dto.BimContentDto>> BimContentsByAuthorAndArticleNumber(string articleNumber)
            {
                var arguments = new object[] { articleNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("BimContentsByAuthorAndArticleNumber", new Type[] { typeof(string)  }, null );

                try
                {
                    var task = (Task<List<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Parameterless call that returns a list of strings read from the body.
            /// </summary>
            public async Task<List<string>> GetBimContentsManufacturers()
            {
                // With no parameters the argument array is empty, but it is still passed so the
                // delegate receives the array it expects.
                var arguments = new object[] {  };
                // Array.Empty<Type>() selects the interface overload with no parameters, using the
                // shared empty array instead of allocating a new one.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsManufacturers", Array.Empty<Type>(), null );

                try
                {
                    var task = (Task<List<string>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends the DTO and returns no value; the method name is used exactly as spelled to
            /// find the interface method.
            /// </summary>
            public async Task UpdateBimContentCharacterstics(global::Bridania.Revit.Dto.BimContentDto bimcontent)
            {
                var arguments = new object[] { bimcontent };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentCharacterstics", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto)  }, null );

                try
                {
                    var task = (Task)func(Client, arguments);
                    await task.ConfigureAwait(false);

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Two strings, article number first and gtin second; swapping them at a call site
            /// would not fail, since both are string.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.ResultStatus> ValidateCreatingDuplicateContent(string articleNumber, string gtin)
            {
                var arguments = new object[] { articleNumber, gtin };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateCreatingDuplicateContent", new Type[] { typeof(string), typeof(string)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.ResultStatus>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// One of two GetBimContent overloads, both with five parameters. This one starts with
            /// int; the one further down starts with string token and has no includeNestedInfo
            /// flag.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BimContentDto> GetBimContent(int bimContentId, bool includeImage, bool includeCharacteristics, bool includeContentsByArticle, bool includeNestedInfo)
            {
                var arguments = new object[] { bimContentId, includeImage, includeCharacteristics, includeContentsByArticle, includeNestedInfo };
                // Types [int, bool, bool, bool, bool] resolve to this overload; [string, int,
                // bool, bool, bool] would pick the token version.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContent", new Type[] { typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(bool)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// GetBimContentProducts has two overloads: (int) here and (string, int, bool) further
            /// down; the type list tells them apart.
            /// </summary>
            public async Task<IEnumerable<global::Bridania.Revit.Dto.BimContentDto>> GetBimContentProducts(int bimContentId)
            {
                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentProducts", new Type[] { typeof(int)  }, null );

                try
                {
                    // The cast uses IEnumerable<BimContentDto> because that is the interface
                    // return type, not a List.
                    var task = (Task<IEnumerable<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Overload taking the id and a DocumentType; the token overload below adds a leading
            /// string.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.DocumentDto> GetDocument(int bimContentId, global::Bridania.Revit.Dto.DocumentType documentType)
            {
                var arguments = new object[] { bimContentId, documentType };
                // The enum type is part of the lookup key, so passing its underlying int would not
                // select this overload.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocument", new Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.DocumentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends the document DTO and returns nothing; an unsuccessful status surfaces as an
            /// exception from the await.
            /// </summary>
            public async Task UpdateDocument(global::Bridania.Revit.Dto.DocumentDto document)
            {
                var arguments = new object[] { document };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateDocument", new Type[] { typeof(global::Bridania.Revit.Dto.DocumentDto)  }, null );

                try
                {
                    var task = (Task)func(Client, arguments);
                    await task.ConfigureAwait(false);

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends the DTO and returns no value; only the name distinguishes this lookup from the
            /// other methods taking BimContentDto.
            /// </summary>
            public async Task UpdateBimContentRfaInfoAsync(global::Bridania.Revit.Dto.BimContentDto bimContent)
            {
                var arguments = new object[] { bimContent };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentRfaInfoAsync", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto)  }, null );

                try
                {
                    var task = (Task)func(Client, arguments);
                    await task.ConfigureAwait(false);

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Returns file content as a byte[] result; the whole content is held in memory once
            /// the await completes.
            /// </summary>
            public async Task<byte[]> GetCharactersticCsvZipFile(int bimContentId)
            {
                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCharactersticCsvZipFile", new Type[] { typeof(int)  }, null );

                try
                {
                    var task = (Task<byte[]>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Overload with the id only; the token overload further down uses types [string, int].
            /// </summary>
            public async Task<byte[]> GetOutputTxtFile(int bimContentId)
            {
                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutputTxtFile", new Type[] { typeof(int)  }, null );

                try
                {
                    var task = (Task<byte[]>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Sends a filter DTO and returns a ProductModelDto, a different type from the DTO
            /// sent.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.ProductModelDto> GetBimContents(global::Bridania.Revit.Dto.BimContentFilterDto bimContentFilter)
            {
                var arguments = new object[] { bimContentFilter };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContents", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentFilterDto)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.ProductModelDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// No parameters, so it resolves with Array.Empty&lt;Type&gt;() like the manufacturers
            /// call above.
            /// </summary>
            public async Task<List<global::Bridania.Revit.Dto.BimContentDto>> GetDeletedBimContents()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeletedBimContents", Array.Empty<Type>(), null );

                try
                {
                    var task = (Task<List<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Token overload of GetBimContent: the leading string in the Type[] picks it over the
            /// int-first overload above, even when token is null.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.BimContentDto> GetBimContent(string token, int bimContentId, bool includeImage, bool includeCharacteristics, bool includeContentsByArticle)
            {
                var arguments = new object[] { token, bimContentId, includeImage, includeCharacteristics, includeContentsByArticle };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContent", new Type[] { typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Returns a list of byte arrays, one per file, all held in memory together after the
            /// await.
            /// </summary>
            public async Task<List<byte[]>> GetLookupFiles(string token, int bimContentId)
            {
                var arguments = new object[] { token, bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLookupFiles", new Type[] { typeof(string), typeof(int)  }, null );

                try
                {
                    var task = (Task<List<byte[]>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Token overload of GetOutputTxtFile, selected by types [string, int] rather than
            /// [int].
            /// </summary>
            public async Task<byte[]> GetOutputTxtFile(string token, int bimContentId)
            {
                var arguments = new object[] { token, bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutputTxtFile", new Type[] { typeof(string), typeof(int)  }, null );

                try
                {
                    var task = (Task<byte[]>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Token overload of GetDocument, selected by the leading string in its type list.
            /// </summary>
            public async Task<global::Bridania.Revit.Dto.DocumentDto> GetDocument(string token, int bimContentId, global::Bridania.Revit.Dto.DocumentType documentType)
            {
                var arguments = new object[] { token, bimContentId, documentType };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocument", new Type[] { typeof(string), typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.DocumentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Token overload of GetBimContentProducts, which adds an includeCharacteristics flag;
            /// its types are [string, int, bool].
            /// </summary>
            public async Task<IEnumerable<global::Bridania.Revit.Dto.BimContentDto>> GetBimContentProducts(string token, int bimContentId, bool includeCharacteristics)
            {
                var arguments = new object[] { token, bimContentId, includeCharacteristics };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentProducts", new Type[] { typeof(string), typeof(int), typeof(bool)  }, null );

                try
                {
                    var task = (Task<IEnumerable<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }



            /// <summary>
            /// Interface-side DeleteBimContentById: callers holding IBimContentApi run this body
            /// instead of the public method.
            /// </summary>
            async Task<bool> global::Bridania.Revit.Api.Integration.IBimContentApi.DeleteBimContentById(int id)
            {
                var arguments = new object[] { id };
                // Same lookup as the public version, so both entry points send the same delete
                // request.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteBimContentById", new Type[] { typeof(int)  }, null );

                try
                {
                    var task = (Task<bool>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Interface-side GetSingleOrDefault, mirroring the public six-parameter method.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.BimContentDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetSingleOrDefault(int bimContentId, int genericModelId, bool includeSource, string gtin, string gln, string articleNumber)
            {
                var arguments = new object[] { bimContentId, genericModelId, includeSource, gtin, gln, articleNumber };
                // The type list must stay identical to the public copy, or the two entry points
                // would resolve to different interface methods.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSingleOrDefault", new Type[] { typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    throw;
                }
            }

            /// <summary>
            /// Interface-side SaveBimContent, mirroring the public version above.
            /// </summary>
            async Task<global::Bridania.Revit.Dto.ResultStatus> global::Bridania.Revit.Api.Integration.IBimContentApi.SaveBimContent(global::Bridania.Revit.Dto.BimContentDto bimContent)
            {
                var arguments = new object[] { bimContent };
                // Resolves through the same name and [BimContentDto] type list as the public
                // method.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveBimContent", new Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto)  }, null );

                try
                {
                    var task = (Task<global::Bridania.Revit.Dto.ResultStatus>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;

                }
                catch (Exception ex)
                {

                    // A bare throw keeps the original exception and stack trace for the caller.
                    throw;
                }
            }
        }
    }
}
#pragma warning restore
