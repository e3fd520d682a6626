/*
 * Refit contract for BIM content records: lookup, paging, saving, publish status, documents and
 * file downloads. The interface-level Authorization: Bearer header applies to every method. The
 * overloads that take a token marked [Authorize("Bearer")] supply the token value per call, and
 * Refit lets that parameter header take precedence over the interface header.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    [Headers("Authorization: Bearer")]
    public interface IBimContentApi
    {
        /// <summary>
        /// The template maps id onto the bimId query key, so the C# name and the wire name differ.
        /// </summary>
        [Delete("/api/BimContent/DeleteBimContentById?bimId={id}")]
        Task<bool> DeleteBimContentById(int id);

        /// <summary>
        /// Every optional argument is written into the query string even at its default:
        /// genericModelId goes out as 0, includeSource as false and null strings as empty values.
        /// </summary>
        [Get("/api/BimContent/GetSingleOrDefault?bimContentId={bimContentId}&genericModelId={genericModelId}&includeSource={includeSource}&gtin={gtin}&gln={gln}&articleNumber={articleNumber}")]
        Task<BimContentDto> GetSingleOrDefault(int bimContentId, int genericModelId = 0, bool includeSource = false, string gtin = null, string gln = null, string articleNumber = null);

        [Post("/api/BimContent/SaveBimContent")]
        Task<ResultStatus> SaveBimContent([Body] BimContentDto bimContent);

        /// <summary>
        /// The dotted placeholders read properties of paginationParamaters, so the DTO is flattened
        /// into five query keys instead of being sent as a body.
        /// </summary>
        [Get("/api/BimContent/GetBimContentsWithPagination?search={paginationParamaters.Search}&offset={paginationParamaters.Offset}&limit={paginationParamaters.Limit}&sort={paginationParamaters.Sort}&order={paginationParamaters.Order}")]
        Task<BimContentPaginationModelDto> GetBimContentsWithPagination(PaginationParamaterDto paginationParamaters);

        /// <summary>
        /// Returns no value, but awaiting it still throws on a non-success status because the
        /// return type is not an IApiResponse.
        /// </summary>
        [Put("/api/BimContent/UpdateBimContentPublishStatus?bimId={id}&publishStatus={publishStatus}")]
        Task UpdateBimContentPublishStatus(int id, BimContentStatus publishStatus);

        [Post("/api/BimContent/SaveBimContentDocument")]
        Task SaveBimContentDocument([Body] BimContentDocumentDto document);

        [Get("/api/BimContent/BimContentsByAuthorAndArticleNumber?articleNo={articleNumber}")]
        Task<List<BimContentDto>> BimContentsByAuthorAndArticleNumber(string articleNumber);

        [Get("/api/BimContent/GetBimContentsManufacturers")]
        Task<List<string>> GetBimContentsManufacturers();

        [Post("/api/BimContent/UpdateBimContentCharacterstics")]
        Task UpdateBimContentCharacterstics([Body] BimContentDto bimcontent);

        /// <summary>
        /// A POST whose inputs travel only in the query string; no body parameter remains, so the
        /// request carries no content.
        /// </summary>
        [Post("/api/BimContent/ValidateCreatingDuplicateContent?articleNumber={articleNumber}&gtin={gtin}")]
        Task<ResultStatus> ValidateCreatingDuplicateContent(string articleNumber,string gtin);

        /// <summary>
        /// Same route as the token overload below, but this one also sends includeNestedInfo and
        /// relies on the interface header alone.
        /// </summary>
        [Get("/api/BimContent/GetBimContent?bimContentId={bimContentId}&includeImage={includeImage}&includeCharacteristics={includeCharacteristics}&includeContentsByArticle={includeContentsByArticle}&includeNestedInfo={includeNestedInfo}")]
        Task<BimContentDto> GetBimContent(int bimContentId, bool includeImage = false, bool includeCharacteristics = false, bool includeContentsByArticle = false, bool includeNestedInfo = false);

        [Get("/api/BimContent/GetBimContentProducts?bimContentId={bimContentId}")]
        Task<IEnumerable<BimContentDto>> GetBimContentProducts(int bimContentId);

        [Get("/api/BimContent/GetDocument?bimContentId={bimContentId}&documentType={documentType}")]
        Task<DocumentDto> GetDocument(int bimContentId, DocumentType documentType);

        [Post("/api/BimContent/UpdateDocument")]
        Task UpdateDocument([Body] DocumentDto document);

        [Post("/api/BimContent/UpdateBimContentRfaInfo")]
        Task UpdateBimContentRfaInfoAsync([Body] BimContentDto bimContent);
        [Get("/api/BimContent/GetCharactersticCsvZipFile?bimContentId={bimContentId}")]
        Task<byte[]> GetCharactersticCsvZipFile(int bimContentId);

        [Get("/api/BimContent/GetOutputTxtFile?bimContentId={bimContentId}")]
        Task<byte[]> GetOutputTxtFile(int bimContentId);

        /// <summary>
        /// Despite the Get prefix this is a POST, with the filter serialized as the body.
        /// </summary>
        [Post("/api/BimContent/GetBimContents")]
        Task<ProductModelDto> GetBimContents([Body] BimContentFilterDto bimContentFilter);

        [Get("/api/BimContent/GetDeletedBimContents")]
        Task<List<BimContentDto>> GetDeletedBimContents();

        /// <summary>
        /// Omits includeNestedInfo from its query, so that key is never sent by this overload.
        /// </summary>
        [Get("/api/BimContent/GetBimContent?bimContentId={bimContentId}&includeImage={includeImage}&includeCharacteristics={includeCharacteristics}&includeContentsByArticle={includeContentsByArticle}")]
        Task<BimContentDto> GetBimContent([Authorize("Bearer")] string token ,int bimContentId, bool includeImage = false, bool includeCharacteristics = false, bool includeContentsByArticle = false);

        [Get("/api/BimContent/GetLookupFiles?bimContentId={bimContentId}")]
        Task<List<byte[]>> GetLookupFiles([Authorize("Bearer")] string token ,int bimContentId);


        /// <summary>
        /// Same endpoint as the token-less GetOutputTxtFile above; the two differ only in where the
        /// bearer token comes from.
        /// </summary>
        [Get("/api/BimContent/GetOutputTxtFile?bimContentId={bimContentId}")]
        Task<byte[]> GetOutputTxtFile([Authorize("Bearer")] string token , int bimContentId);

        [Get("/api/BimContent/GetDocument?bimContentId={bimContentId}&documentType={documentType}")]
        Task<DocumentDto> GetDocument([Authorize("Bearer")] string token, int bimContentId, DocumentType documentType);

        /// <summary>
        /// Unlike the token-less overload, this one also passes includeCharacteristics to the same
        /// path.
        /// </summary>
        [Get("/api/BimContent/GetBimContentProducts?bimContentId={bimContentId}&includeCharacteristics={includeCharacteristics}")]
        Task<IEnumerable<BimContentDto>> GetBimContentProducts([Authorize("Bearer")] string token, int bimContentId, bool includeCharacteristics = false);
    }
}
