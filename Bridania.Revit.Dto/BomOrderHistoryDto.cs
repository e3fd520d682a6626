using System;

namespace Bridania.Revit.Dto
{
    // Mapping order only
    public sealed class BomOrderHistoryDto
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Decimal here, so fractional amounts fit, while BomArticleDto.OrderedQuantity is an int.
        /// </summary>
        public decimal OrderedQuantity { get; set; }

        // Product Order and BOM order
        public int? ArticleId { get; set; }

        public string AssemblyTypeName { get; set; }

        // Support for containerized orders
        public bool IsModified { get; set; }
    }
}
