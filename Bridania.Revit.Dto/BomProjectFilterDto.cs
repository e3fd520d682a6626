/*
 * Adds project-list options to the shared filter: which related data to include, which groups of
 * projects to show, and how to sort.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomProjectFilterDto : BaseFilterDto
    {
        public bool IsIncludeImage { get; set; }

        public bool IsIncludeMember { get; set; }

        public bool IsIncludeCounts { get; set; }

        /// <summary>
        /// Only ShowActiveProjects starts true; the other Show flags and all Include flags start
        /// false.
        /// </summary>
        public bool ShowActiveProjects { get; set; } = true;

        public bool ShowClosedProjects { get; set; }

        public bool ShowOwnProjects { get; set; }

        public bool ShowInvitedProjects { get; set; }

        /// <summary>
        /// Depreciated, only DesktopConnector Client &lt; 2.2.* uses this prop
        /// </summary>
        public bool IsFromAddin { get; set; }

        public SortDescriptor SortDescriptor { get; set; }
    }
}
