namespace Bridania.Revit.Dto
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Self-referential through Parent and BimContentsByArticle. If an instance appears in its own
    /// chain, a recursive serializer will not terminate.
    /// </summary>
    public sealed class BimContentDto
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int Id { get; set; }

        public string Gtin { get; set; }

        public string Gln { get; set; }

        public string ArticleNumber { get; set; }

        public string BridaniaArticleNumber { get; set; }

        public string ProductName { get; set; }

        public string Serie { get; set; }

        public string Type { get; set; }

        public string Manufacturer { get; set; }

        public string McCode { get; set; }

        /// <summary>
        /// Nullable, so a missing version stays distinct from version 0.
        /// </summary>
        public int? McVersion { get; set; }

        public string Synonym { get; set; }

        public string Author { get; set; }

        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public DateTime ChangeDate { get; set; }

        public BimContentType ContentType { get; set; }

        public int UserId { get; set; }

        public BimContentStatus PublishStatus { get; set; }

        public bool IsSystemFamily { get; set; }

        public int? GenericModelId { get; set; }

        public bool HasFavoriteList { get; set; }

        public string RfaFileName { get; set; }

        public string RfaFileSource { get; set; }

        public string RfaFileRevitVersion { get; set; }

        /// <summary>
        /// ParentId and Parent, NestedRfaId and NestedRfa, and GenericModelId and GenericModel are
        /// set separately. Nothing here keeps an id equal to its object's Id.
        /// </summary>
        public int? ParentId { get; set; }

        /// <summary>
        /// Gets or sets the nested rfa identifier.
        /// </summary>
        public int? NestedRfaId { get; set; }

        /// <summary>
        /// Gets or sets the name of the nested rfa.
        /// </summary>
        public string NestedRfaName { get; set; }

        public bool IsExpired { get; set; }


        /// <summary>
        /// Image and DimensionalSketch are arrays held by reference, so editing the bytes changes
        /// every holder of the same array.
        /// </summary>
        public byte[] Image { get; set; }

        public IEnumerable<BimContentCharacteristicDto> Characteristics { get; set; }

        public List<BimContentDocumentDto> BimContentDocuments { get; set; }

        public IEnumerable<BimContentDto> BimContentsByArticle { get; set; }

        /// <summary>
        /// Gets or sets the dimensional sketch image content
        /// </summary>
        public byte[] DimensionalSketch { get; set; }

        public IEnumerable<ConnectorCharacteristicDto> ConnectorCharacteristics { get; set; }

        /// <summary>
        /// Gets or sets the connector values.
        /// </summary>
        /// <value>
        /// The connector values.
        /// </value>
        public IEnumerable<ConnectorValueDto> ConnectorValues { get; set; }

        public IEnumerable<ConnectorDimensionalSketchDto> ConnectorDimensionalSketches { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public BimContentDto Parent { get; set; }

        /// <summary>
        /// Gets or sets the nested rfa.
        /// </summary>
        /// <value>
        /// The nested rfa.
        /// </value>
        public NestedRfaDto NestedRfa { get; set; }

        public GenericModelDto GenericModel { get; set; }
    }
}
