using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    /// <summary>
    /// Bridania project related data
    /// </summary>
    public sealed class BomProjectDto
    {
        /// <summary>
        /// Gets or sets the last modifier identifier on the version.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the project number.
        /// </summary>
        public string ProjectNumber { get; set; }

        /// <summary>
        /// Gets or sets the work number.
        /// </summary>
        public string WorkNumber { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string ProjectName { get; set; }

        public string ShortDescription { get; set; }

        public Guid ProjectGuid { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Array held by reference, so changing its bytes changes every holder of the same array.
        /// </summary>
        public byte[] PictureContent { get; set; }

        public string ZipCode { get; set; }

        public string AddressPlusNumber { get; set; }

        public string City { get; set; }

        public BomProjectStatus Status { get; set; }

        /// <summary>
        /// LastScannedAt, LastModifiedAt and LastScanDuration are nullable, so null stays distinct
        /// from DateTime.MinValue or a zero duration.
        /// </summary>
        public DateTime? LastScannedAt { get; set; }

        public DateTime? LastModifiedAt { get; set; }

        public string LastScannedBy { get; set; }

        public int ScanCount { get; set; }

        public bool IsFavourite { get; set; }

        public TimeSpan? LastScanDuration { get; set; }

        public bool IsScanInProgress { get; set; }

        /// <summary>
        /// No initializer, so this is null until assigned.
        /// </summary>
        public IEnumerable<BomProjectUserDto> ProjectUsers { get; set; }

        /// <summary>
        /// These counts are plain ints, so 0 cannot be told apart from counts that were never
        /// filled.
        /// </summary>
        public int NonOrderableArticlesCount { get; set; }

        public int UnknownParentArticlesCount { get; set; }

        public int UnknownSystemFamilyArticlesCount { get; set; }

        public int IncompleteBendArticlesCount { get; set; }

        public int DuplicateArticlesCount { get; set; }

        // Only for admin overview
        public bool IsPublic { get; set; }

        public bool IsDemoUser { get; set; }
    }
}
