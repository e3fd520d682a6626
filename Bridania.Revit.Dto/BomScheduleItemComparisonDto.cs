/*
 * Pairs one schedule item with its counterpart: the unsuffixed properties hold one side and those
 * ending in 2 hold the other, while IsAdded, IsModified and IsDeleted flag the difference. Length
 * is nullable on both sides.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomScheduleItemComparisonDto
    {
        public BomArticleDto BomArticle { get; set; }
        public BomAssemblyTypeDto BomAssemblyType { get; set; }
        public string ElementUniqueIds { get; set; }
        public int Quantity { get; set; }
        public int? Length { get; set; }

        public BomArticleDto BomArticle2 { get; set; }
        public BomAssemblyTypeDto BomAssemblyType2 { get; set; }
        public string ElementUniqueIds2 { get; set; }
        public int Quantity2 { get; set; }
        public int? Length2 { get; set; }

        public bool IsAdded { get; set; }
        public bool IsModified { get; set; }
        public bool IsDeleted { get; set; }
    }
}
