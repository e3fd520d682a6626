/*
 * Carries article counts per availability state; several overview and scan types below inherit
 * these four counts.
 */
namespace Bridania.Revit.Dto
{
    public class AvailabilityDto
    {
        public int AvailableCount { get; set; }

        public int NotAvailableCount { get; set; }

        public int UnknownCount { get; set; }

        public int SpecialCount { get; set; }
    }
}
