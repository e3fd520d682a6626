using Refit;
using Bridania.Revit.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    /// <summary>
    ///     Represents an interface for the BOM (Bill of Materials) stock API.
    /// </summary>
    public interface IBomStockApi
    {
        /// <summary>
        ///     Gets a collection of BOM articles for a specific project stock asynchronously.
        /// </summary>
        /// <param name="projectGuid">The unique identifier of the project.</param>
        /// <returns>A <see cref="Task{TResult}"/> containing the collection of BOM articles for the specified project.</returns>
        [Get("/api/projects/{projectGuid}/stocks")]
        Task<IEnumerable<BomArticleDto>> GetAsync(Guid projectGuid);
    }
}
