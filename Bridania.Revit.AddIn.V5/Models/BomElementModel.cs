/*
 * Builds a bill-of-materials element from either an element DTO or a BOM element DTO, copying only
 * the unique id and article number.
 */
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Models
{
    public class BomElementModel
    {
        public string UniqueId { get; set; }
        public string ArticleNumber { get; set; }
        public List<string> ConnectedUniqueIds { get; set; }
        public int Position { get; set; }

        /// <summary>
        /// Both constructors leave ConnectedUniqueIds empty and Position at 0, for callers to fill
        /// in later.
        /// </summary>
        public BomElementModel(ElementDto elementDto)
        {
            UniqueId = elementDto.UniqueId;
            ArticleNumber = elementDto.ArticleNumber;
            ConnectedUniqueIds = new List<string>();
            Position = 0;
        }

        public BomElementModel(BomElementDto bomElementDto)
        {
            UniqueId = bomElementDto.UniqueId;
            ArticleNumber = bomElementDto.ArticleNumber;
            ConnectedUniqueIds = new List<string>();
            Position = 0;
        }
    }
}
