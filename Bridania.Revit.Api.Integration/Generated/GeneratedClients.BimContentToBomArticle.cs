/*
 * Refit-based HTTP clients for three REST interfaces: content records with their documents and
 * files, content notifications, and BOM articles. Each method packs its parameters into an object
 * array in declaration order. It then asks the shared IRequestBuilder for the request function
 * matching the interface method's name and parameter-type list, runs that function with the
 * instance's HttpClient, and awaits the task it returns. The static Type arrays are the keys that
 * tell same-named overloads apart, so each must list exactly the types, in order, of the method it
 * is passed for. In the notification and article clients, the HttpClient and builder arrive
 * together through the constructor and are never reassigned.
 */
namespace Refit.Implementation
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Text.Json;
    using Refit;

    partial class GeneratedBridania_Revit_Api_Integration
    {
        partial class BridaniaRevitApiIntegrationIBimContentApi : global::Bridania.Revit.Api.Integration.IBimContentApi
        {
            /// <summary>
            /// Each array lists one interface method's parameter types in declaration order, and
            /// BuildRestResultFuncForMethod uses it with the method name to select a single
            /// overload. Being static and readonly, an array is created once per type and reused by
            /// every call instead of being rebuilt per request.
            /// </summary>
            static readonly System.Type[] ______typeParameters = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string) };

            static readonly System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            static readonly System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.PaginationParamaterDto) };

            static readonly System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.BimContentStatus) };

            static readonly System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDocumentDto) };

            static readonly System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(string) };

            static readonly System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            /// <summary>
            /// The token-less GetBimContentProducts takes just (int); the token overload uses
            /// ______typeParameters42, which is (string, int, bool).
            /// </summary>
            static readonly System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(string), typeof(string) };

            static readonly System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(bool) };

            static readonly System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType) };

            static readonly System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.DocumentDto) };

            static readonly System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            static readonly System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentFilterDto) };

            static readonly System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool) };

            static readonly System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(string), typeof(int) };

            static readonly System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(string), typeof(int) };

            static readonly System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(string), typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType) };

            static readonly System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(string), typeof(int), typeof(bool) };

            static readonly System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string) };

            static readonly System.Type[] ______typeParameters23 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            static readonly System.Type[] ______typeParameters24 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.PaginationParamaterDto) };

            static readonly System.Type[] ______typeParameters25 = new global::System.Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.BimContentStatus) };

            static readonly System.Type[] ______typeParameters26 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDocumentDto) };

            static readonly System.Type[] ______typeParameters27 = new global::System.Type[] { typeof(string) };

            static readonly System.Type[] ______typeParameters28 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            static readonly System.Type[] ______typeParameters29 = new global::System.Type[] { typeof(string), typeof(string) };

            static readonly System.Type[] ______typeParameters30 = new global::System.Type[] { typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(bool) };

            static readonly System.Type[] ______typeParameters31 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters32 = new global::System.Type[] { typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType) };

            static readonly System.Type[] ______typeParameters33 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.DocumentDto) };

            static readonly System.Type[] ______typeParameters34 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentDto) };

            static readonly System.Type[] ______typeParameters35 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters36 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters37 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentFilterDto) };

            static readonly System.Type[] ______typeParameters38 = new global::System.Type[] { typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool) };

            static readonly System.Type[] ______typeParameters39 = new global::System.Type[] { typeof(string), typeof(int) };

            static readonly System.Type[] ______typeParameters40 = new global::System.Type[] { typeof(string), typeof(int) };

            static readonly System.Type[] ______typeParameters41 = new global::System.Type[] { typeof(string), typeof(int), typeof(global::Bridania.Revit.Dto.DocumentType) };

            static readonly System.Type[] ______typeParameters42 = new global::System.Type[] { typeof(string), typeof(int), typeof(bool) };


            /// <summary>
            /// Sends one pagination DTO and returns the page model the request function yields. If
            /// the name or ______typeParameters24 no longer matches the interface declaration, the
            /// lookup does not resolve to this method, and the builder throws instead of sending
            /// anything.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentPaginationModelDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContentsWithPagination(global::Bridania.Revit.Dto.PaginationParamaterDto paginationParamaters)
            {

                // Arguments are read by position, so their order must follow the interface
                // method's parameter order exactly.
                var arguments = new object[] { paginationParamaters };
                // The request function is fetched on every call rather than kept in a field. The
                // builder keys on the name and the declared type list, not on the arguments'
                // runtime types.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsWithPagination", ______typeParameters24);
                try
                {
                    // The function returns a plain object that is the task for the interface's
                    // declared return type, so this cast must name that exact type.
                    // ConfigureAwait(false) lets the continuation run without returning to the
                    // caller's synchronization context.
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentPaginationModelDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    // Failures from building, sending or reading the request are not handled here;
                    // they reach the caller.
                    throw ex;
                }
            }

            /// <summary>
            /// Returns no value: awaiting the non-generic task only reports whether the status
            /// update completed or failed.
            /// </summary>
            async global::System.Threading.Tasks.Task global::Bridania.Revit.Api.Integration.IBimContentApi.UpdateBimContentPublishStatus(int id, global::Bridania.Revit.Dto.BimContentStatus publishStatus)
            {

                // Id first, then status, matching ______typeParameters25 (int, BimContentStatus);
                // the enum value is boxed like the int.
                var arguments = new object[] { id, publishStatus };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentPublishStatus", ______typeParameters25);
                try
                {
                    // Only completion is awaited, since the interface method declares a plain Task
                    // with no result to cast to.
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends one document DTO and waits for completion; the lookup key is the name plus
            /// ______typeParameters26.
            /// </summary>
            async global::System.Threading.Tasks.Task global::Bridania.Revit.Api.Integration.IBimContentApi.SaveBimContentDocument(global::Bridania.Revit.Dto.BimContentDocumentDto document)
            {

                var arguments = new object[] { document };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveBimContentDocument", ______typeParameters26);
                try
                {
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes only the article number and returns the list the request function produces for
            /// it.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BimContentDto>> global::Bridania.Revit.Api.Integration.IBimContentApi.BimContentsByAuthorAndArticleNumber(string articleNumber)
            {

                // The single string parameter is matched by ______typeParameters27; a null article
                // number is still placed in the array as-is.
                var arguments = new object[] { articleNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("BimContentsByAuthorAndArticleNumber", ______typeParameters27);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// A parameterless call: the empty argument array goes with an empty type list, which
            /// selects the GetBimContentsManufacturers overload that takes no parameters.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContentsManufacturers()
            {

                var arguments = new object[] {  };
                // Array.Empty avoids allocating a new zero-length Type array on each call, while
                // still giving the builder a type list to match against.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentsManufacturers", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends the whole content DTO and waits for completion. Note the method name string
            /// keeps the interface's own spelling, which the lookup needs verbatim.
            /// </summary>
            async global::System.Threading.Tasks.Task global::Bridania.Revit.Api.Integration.IBimContentApi.UpdateBimContentCharacterstics(global::Bridania.Revit.Dto.BimContentDto bimcontent)
            {

                var arguments = new object[] { bimcontent };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentCharacterstics", ______typeParameters28);
                try
                {
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the ResultStatus the request function produces for the article number and
            /// GTIN pair.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.ResultStatus> global::Bridania.Revit.Api.Integration.IBimContentApi.ValidateCreatingDuplicateContent(string articleNumber, string gtin)
            {

                // Article number first, GTIN second. Both are strings, so swapping them would
                // still match the (string, string) list in ______typeParameters29; neither the
                // lookup nor the compiler would notice the mix-up.
                var arguments = new object[] { articleNumber, gtin };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateCreatingDuplicateContent", ______typeParameters29);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.ResultStatus>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Fetches one content record by id, with four flags chosen by the caller. For example,
            /// GetBimContent(7, true, false, false, true) packs {7, true, false, false, true}, and
            /// only the position of each bool ties it to its parameter.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContent(int bimContentId, bool includeImage, bool includeCharacteristics, bool includeContentsByArticle, bool includeNestedInfo)
            {

                var arguments = new object[] { bimContentId, includeImage, includeCharacteristics, includeContentsByArticle, includeNestedInfo };
                // ______typeParameters30 (int, bool, bool, bool, bool) picks this overload over
                // the token overload of the same name.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContent", ______typeParameters30);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the products for a content id as an IEnumerable. The cast must use
            /// IEnumerable rather than List, because that is the interface's declared return type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentDto>> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContentProducts(int bimContentId)
            {

                var arguments = new object[] { bimContentId };
                // (int) here against (string, int, bool) for the token overload keeps the two
                // GetBimContentProducts calls apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentProducts", ______typeParameters31);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Fetches a document by content id and DocumentType. The enum travels boxed in the
            /// argument array, in second position.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetDocument(int bimContentId, global::Bridania.Revit.Dto.DocumentType documentType)
            {

                var arguments = new object[] { bimContentId, documentType };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocument", ______typeParameters32);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a DocumentDto and only awaits completion; the lookup key is
            /// ______typeParameters33.
            /// </summary>
            async global::System.Threading.Tasks.Task global::Bridania.Revit.Api.Integration.IBimContentApi.UpdateDocument(global::Bridania.Revit.Dto.DocumentDto document)
            {

                var arguments = new object[] { document };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateDocument", ______typeParameters33);
                try
                {
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// The name passed to the builder keeps the Async suffix, because it has to equal the
            /// interface member's name, not a shortened form.
            /// </summary>
            async global::System.Threading.Tasks.Task global::Bridania.Revit.Api.Integration.IBimContentApi.UpdateBimContentRfaInfoAsync(global::Bridania.Revit.Dto.BimContentDto bimContent)
            {

                var arguments = new object[] { bimContent };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateBimContentRfaInfoAsync", ______typeParameters34);
                try
                {
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the raw bytes of the file the request function yields for one content id, so
            /// no DTO mapping happens on this path.
            /// </summary>
            async global::System.Threading.Tasks.Task<byte[]> global::Bridania.Revit.Api.Integration.IBimContentApi.GetCharactersticCsvZipFile(int bimContentId)
            {

                var arguments = new object[] { bimContentId };
                // ______typeParameters35 is (int), the same list as GetOutputTxtFile's token-less
                // overload; the different method names keep the two lookups apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCharactersticCsvZipFile", ______typeParameters35);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<byte[]>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// For the token-less GetOutputTxtFile, ______typeParameters36 is (int), while the
            /// token overload uses (string, int). With the name shared, the type list alone decides
            /// which request definition runs.
            /// </summary>
            async global::System.Threading.Tasks.Task<byte[]> global::Bridania.Revit.Api.Integration.IBimContentApi.GetOutputTxtFile(int bimContentId)
            {

                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutputTxtFile", ______typeParameters36);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<byte[]>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a filter DTO and returns a ProductModelDto, not a list. Callers and this cast
            /// both follow that declared return type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.ProductModelDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContents(global::Bridania.Revit.Dto.BimContentFilterDto bimContentFilter)
            {

                var arguments = new object[] { bimContentFilter };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContents", ______typeParameters37);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.ProductModelDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Another parameterless call; the empty type list selects the no-argument
            /// GetDeletedBimContents.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BimContentDto>> global::Bridania.Revit.Api.Integration.IBimContentApi.GetDeletedBimContents()
            {

                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeletedBimContents", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// This overload takes a token first and three flags, not four. GetBimContent(token, 7,
            /// true, false, true) packs {token, 7, true, false, true}, which matches
            /// ______typeParameters38.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContent(string token, int bimContentId, bool includeImage, bool includeCharacteristics, bool includeContentsByArticle)
            {

                var arguments = new object[] { token, bimContentId, includeImage, includeCharacteristics, includeContentsByArticle };
                // Same method name as the token-less GetBimContent. ______typeParameters38 is what
                // makes the builder return this overload's request function.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContent", ______typeParameters38);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a list of byte arrays, one element per file in the response; the cast uses
            /// List&lt;byte[]&gt; to match the interface.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<byte[]>> global::Bridania.Revit.Api.Integration.IBimContentApi.GetLookupFiles(string token, int bimContentId)
            {

                // Token and content id, in that order, match ______typeParameters39 (string, int).
                var arguments = new object[] { token, bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLookupFiles", ______typeParameters39);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<byte[]>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Token overload of GetOutputTxtFile; it returns raw bytes just as the token-less
            /// overload does.
            /// </summary>
            async global::System.Threading.Tasks.Task<byte[]> global::Bridania.Revit.Api.Integration.IBimContentApi.GetOutputTxtFile(string token, int bimContentId)
            {

                var arguments = new object[] { token, bimContentId };
                // ______typeParameters40 (string, int) steers the lookup away from the (int)
                // overload of the same name.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutputTxtFile", ______typeParameters40);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<byte[]>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Token overload of GetDocument, with the token leading and the DocumentType last, as
            /// ______typeParameters41 requires.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto> global::Bridania.Revit.Api.Integration.IBimContentApi.GetDocument(string token, int bimContentId, global::Bridania.Revit.Dto.DocumentType documentType)
            {

                var arguments = new object[] { token, bimContentId, documentType };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocument", ______typeParameters41);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.DocumentDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Token overload of GetBimContentProducts, adding an includeCharacteristics flag. It
            /// returns the same IEnumerable type as the token-less overload.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentDto>> global::Bridania.Revit.Api.Integration.IBimContentApi.GetBimContentProducts(string token, int bimContentId, bool includeCharacteristics)
            {

                var arguments = new object[] { token, bimContentId, includeCharacteristics };
                // ______typeParameters42 (string, int, bool) keeps this lookup apart from the
                // (int) overload.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBimContentProducts", ______typeParameters42);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class BridaniaRevitApiIntegrationIBimContentNotificationApi : global::Bridania.Revit.Api.Integration.IBimContentNotificationApi
        {
            /// <inheritdoc />
            [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
            [global::System.Reflection.Obfuscation(Exclude=true)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public HttpClient Client { get; }
            /// <summary>
            /// Turns an interface method name and type list into a request function. It is assigned
            /// once in the constructor and shared by every call on this instance.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// The public methods use ______typeParameters through ______typeParameters2, and the
            /// explicit interface implementations use ______typeParameters3 through
            /// ______typeParameters6. Each pair holds identical types, so both routes resolve the
            /// same interface method.
            /// </summary>
            static readonly System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(global::Bridania.Revit.Dto.BimContentNotificationDto) };

            static readonly System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentNotificationDto) };

            static readonly System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(string), typeof(global::Bridania.Revit.Dto.BimContentNotificationDto) };

            static readonly System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::Bridania.Revit.Dto.BimContentNotificationDto) };

            static readonly System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(int) };

            static readonly System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(int) };


            /// <inheritdoc />
            [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public BridaniaRevitApiIntegrationIBimContentNotificationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Nothing here checks for null. A null builder only shows up as a failure on the
                // first method call, not at construction.
                this.requestBuilder = requestBuilder;
                Client = client;
            }



            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<int> Post(string token, global::Bridania.Revit.Dto.BimContentNotificationDto bimContentNotification)
            {

                // Public Post with a token. It asks for the same interface method as the explicit
                // implementation, so calling it on the class or through IBimContentNotificationApi
                // sends the same request and returns the same int.
                var arguments = new object[] { token, bimContentNotification };
                var func = requestBuilder.BuildRestResultFuncForMethod("Post", ______typeParameters);
                try
                {
                    // The request function's result is cast to Task<int> because the interface
                    // declares an int result for Post.
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit implementations run only when the object is used through
            /// IBimContentNotificationApi. Here it uses ______typeParameters3, whose types equal
            /// ______typeParameters.
            /// </summary>
            async global::System.Threading.Tasks.Task<int> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.Post(string token, global::Bridania.Revit.Dto.BimContentNotificationDto bimContentNotification)
            {

                var arguments = new object[] { token, bimContentNotification };
                // The name "Post" alone is ambiguous in this interface; the (string,
                // BimContentNotificationDto) list picks the token overload.
                var func = requestBuilder.BuildRestResultFuncForMethod("Post", ______typeParameters3);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<int> Post(global::Bridania.Revit.Dto.BimContentNotificationDto bimContentNotification)
            {

                var arguments = new object[] { bimContentNotification };
                var func = requestBuilder.BuildRestResultFuncForMethod("Post", ______typeParameters0);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Interface-routed copy of the single-argument Post; ______typeParameters4 has the
            /// same contents as ______typeParameters0.
            /// </summary>
            async global::System.Threading.Tasks.Task<int> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.Post(global::Bridania.Revit.Dto.BimContentNotificationDto bimContentNotification)
            {

                var arguments = new object[] { bimContentNotification };
                var func = requestBuilder.BuildRestResultFuncForMethod("Post", ______typeParameters4);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentNotificationDto>> GetAll()
            {

                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAll", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentNotificationDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Interface-routed GetAll; it looks up the same name with the same empty type list as
            /// the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentNotificationDto>> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.GetAll()
            {

                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAll", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Bridania.Revit.Dto.BimContentNotificationDto>>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<int> GetNotificationCount()
            {

                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificationCount", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Interface-routed GetNotificationCount, using the same lookup as the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<int> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.GetNotificationCount()
            {

                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificationCount", global::System.Array.Empty<global::System.Type>());
                try
                {
                    return await ((global::System.Threading.Tasks.Task<int>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<bool> DeleteAsync(int id)
            {

                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters1);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Interface-routed DeleteAsync; ______typeParameters5 holds (int), the same as
            /// ______typeParameters1.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.DeleteAsync(int id)
            {

                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAsync", ______typeParameters5);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<bool>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentNotificationDto> GetReaction(int bimContentId)
            {

                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetReaction", ______typeParameters2);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentNotificationDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Interface-routed GetReaction; ______typeParameters6 matches ______typeParameters2.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentNotificationDto> global::Bridania.Revit.Api.Integration.IBimContentNotificationApi.GetReaction(int bimContentId)
            {

                var arguments = new object[] { bimContentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetReaction", ______typeParameters6);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BimContentNotificationDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class BridaniaRevitApiIntegrationIBomArticleApi : global::Bridania.Revit.Api.Integration.IBomArticleApi
        {
            /// <inheritdoc />
            [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
            [global::System.Reflection.Obfuscation(Exclude=true)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public HttpClient Client { get; }
            /// <summary>
            /// Set once in the constructor; it maps GetAsync with its type list to the request
            /// function.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Bridania.Revit.Api.IntegrationRefitInternalGenerated.Preserve]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public BridaniaRevitApiIntegrationIBomArticleApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Builder and client are stored without checks, so a null builder fails only when
                // GetAsync is called.
                this.requestBuilder = requestBuilder;
                Client = client;
            }



            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomArticleDto> GetAsync(global::System.Guid projectGuid, int articleId)
            {

                // The Guid goes first and the int second; both are boxed, because the argument
                // array is typed object.
                var arguments = new object[] { projectGuid, articleId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAsync", ______typeParameters);
                try
                {
                    // The cast names Task<BomArticleDto>, the return type the interface declares
                    // for GetAsync.
                    return await ((global::System.Threading.Tasks.Task<global::Bridania.Revit.Dto.BomArticleDto>)func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
