/*
 * Extends the search product with a modelling class, a brand, a nullable modelling version and a
 * list of modelling features.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto.TwoBa
{
    public sealed class ProductRtModelDto : SearchProductADto
    {
        public string ModellingClass { get; set; }
        public string Brand { get; set; }
        public List<ProductRtFeaturesModelDto> ModellingFeatures { get; set; }
        public int? ModellingVersion { get; set; }
    }
}
