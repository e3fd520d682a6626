/*
 * Refit client for product lookups: free-text search, search by article number and manufacturer,
 * details by numeric id, article number resolution, an expiry check and lookup by gtin. Every
 * argument travels in the query string, and the shared header supplies the Bearer scheme.
 */
using Refit;
using Bridania.Revit.Dto.TwoBa;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    [Headers("Authorization: Bearer")]
    public interface IProductApi
    {
        [Get("/api/Product/GetProductsFromTwoBa?freeText={freeText}")]
        Task<IEnumerable<SearchProductADto>> GetProductsFromTwoBa(string freeText);
        [Get("/api/Product/GetProductByArticleNoAndManufacturer?articleNo={articleNo}&manufacturer={manufacturer}")]
        Task<IEnumerable<SearchProductADto>> GetProductByArticleNoAndManufacturer(string articleNo, string manufacturer);
        [Get("/api/Product/Get2baProductDetailsRtById?id={id}")]
        Task<ProductRtModelDto> Get2baProductDetailsRtById(long id);
        /// <summary>
        /// The manufactureGln argument is sent under the query key gln, not under its own name.
        /// </summary>
        [Get("/api/Product/GetBridaniaArticleNumbers?gtin={gtin}&gln={manufactureGln}&productCode={productCode}")]
        Task<string> GetBridaniaAricleNumber(string gtin, string manufactureGln, string productCode);
        /// <summary>
        /// Answers with a plain boolean for the given combination of gtin, gln and article number.
        /// </summary>
        [Get("/api/Product/IsArticleExpired?gtin={gtin}&gln={gln}&articleNumber={articleNumber}")]
        Task<bool> IsArticleExpired(string gtin, string gln, string articleNumber);
        [Get("/api/Product/GetByGtin?gtin={gtin}")]
        Task<SearchProductADto> GetByGtin(string gtin);
    }
}
